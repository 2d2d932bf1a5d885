using System;
using VelvoRia.Core.Util;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.PresupuestosObra.Mediciones;
using VelvoRia.Core.PresupuestosObra.Informes;
using VelvoRia.Persistence.PresupuestosObra.Presupuestos;

using VelvoRia.Core.PlanificacionObra.MedidasDeProduccion;
using VelvoRia.Core.PresupuestosObra.Presupuestos;

namespace VelvoRia.Core.PresupuestosObra.Informes
{
    partial class AnalisisDeCostosController : BaseController
    {
        /// <summary>
        /// CONSTANTES SIN REGISTRO EN BD
        /// </summary>
        private const string SIN_UNIT = " ";
        private const string BCO_GX = " ";
        private const string SIN_CAP = "Sin capítulo";
        private const string SIN_DES = "Sin Unidad de Obra";

        //Core que controla los informes de analisis de costos de una obra
        #region Atributos

        private int DECCAN = 2;
        private int DECPRE = 2;
        private int DECCOS = 2;

        /// <summary>
        /// The switch in the whole-job overload has one case per entry here. A type without a case
        /// would leave the node null and fail when its totals are added.
        /// </summary>
        private string[] tiposCostos = { "MAO", "MAQ", "MAT", "SUB", "GGE" };
        private string[] tiposCostosBase = { "MAO", "MAQ", "MAT", "SUB" };
         
        #endregion
        
        public AnalisisDeCostosController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
        }


        #region Metodos Publicos

        public NodoAnalisisCostos createNodoAnalisisCostos()
        {
            return new NodoAnalisisCostos();
        }

        public NodoAnalisisDetallado createNodoAnalisisDetallado()
        {
            return new NodoAnalisisDetallado();
        }

        public NodoAnalisisGlobal createNodoAnalisisGlobal()
        {
            return new NodoAnalisisGlobal();
        }
        #endregion

        /// <summary>
        /// Método que calcula Unidades de durante el período especificado. Se calcula como diferencia
        /// entre el acumulado a la fecha final y el acumulado a la fecha inicial del unitario correspondiente a una unidad de obra
        /// </summary>
        /// <param name="descomp">Unidad de obra</param>
        /// <param name="fecInicio">Fecha inicio del período</param>
        /// <param name="fecFin">Fecha final del período</param>
        /// <param name="TPreCod">Código del presupuesto</param>
        /// <returns>Medición del período</returns>
        private decimal UnidadesMedidas(Descompuesto descomp, DateTime fecInicio, DateTime fecFin, string TPreCod)
        {

            MedProdu medInicial = new MedProdu();
            MedProdu medFinal = new MedProdu();

            decimal medicionIni = 0;
            decimal medicionFin = 0;

           

            // Recuperamos su medición a la fecha inicial
            medInicial = getInstance().readMedProdu(descomp.Obra, TPreCod, fecInicio, descomp.Capitulo, descomp.Codigo);
            if (medInicial != null)
              {
                  medicionIni = medInicial.MedMeter;
              }

            // Recuperamos su medición a la fecha final
            medFinal = getInstance().readMedProdu(descomp.Obra, TPreCod, fecFin, descomp.Capitulo, descomp.Codigo);
                    // A missing final measurement gives 0 for the period. A missing initial one
                    // counts as 0, so the whole final figure is used. For example, 40 at the start
                    // and 65 at the end gives 25.
                    if (medFinal != null)
                    {
                        medicionFin = medFinal.MedMeter;
                        return medicionFin - medicionIni;
                    }
                    else
                        return 0;

        }

        /// <summary>
        /// Obtener los descompuestos de una obra
        /// </summary>
        /// <param name="sObrCod"></param>
        /// <param name="sTPreCod"></param>
        /// <param name="sCapCod"></param>
        /// <param name="sDesCod"></param>
        /// <returns></returns>
        private BusinessContainer<Descompuesto> ListaDeDescompuestos(string sObrCod, string sTPreCod, string sCapCod, string sDesCod)
        {
            BusinessContainer<Descompuesto> res = new BusinessContainer<Descompuesto>();
          
            // The cases depend on which codes are empty. Both empty returns all items of the job.
            // A chapter alone returns its items plus those of all subchapters. A chapter with a
            // unit returns only that unit's child items. A unit without a chapter matches no case
            // and returns an empty list.
            if (sCapCod.Equals(string.Empty) && sDesCod.Equals(string.Empty))
            {
               res = getInstance().readDescompuestos(sObrCod, sTPreCod);
 
            }
            if (!(sCapCod.Equals(string.Empty)) && (sDesCod.Equals(string.Empty)))
            {

                res = getInstance().readDescompuestosDeCapitulo(sObrCod, sTPreCod, sCapCod);
                // The "no chapter" code has no subchapters, so only its direct items are returned.
                if (!sCapCod.Equals(SIN_UNIT))
                {
                    // Traemos los capitulos hijos de este para añadir sus descompuestos
                    BusinessContainer<Capitulo> subCap = new BusinessContainer<Capitulo>();
                    ListaDeSubCapitulos(subCap, sObrCod, sTPreCod, sCapCod);

                    // Recorremos la lista de subcapitulos
                    foreach (Capitulo cap in subCap)
                    {
                        //Primero leemos los descompuestos del capitulo i
                        
                        BusinessContainer<Descompuesto> resTmp = getInstance().readDescompuestosDeCapitulo(sObrCod, sTPreCod, cap.Codigo);
                        // Ahora recorremos la lista para sacar sus hijos
                        foreach (Descompuesto desc in resTmp)
                        {
                            res.Add(desc);

                            // Los descompuestos que estan dentro de los otros descompeustos
                            BusinessContainer<Descompuesto> resTmp2 = getInstance().readDescompuestosDeDescompuesto(desc);
                            foreach (Descompuesto descTmp in resTmp2)
                            {
                                Descompuesto unit = getInstance().readDescompuesto(sObrCod, sTPreCod, descTmp.CodigoSubdescompuesto);
                                if (unit != null)
                                {
                                    // Tiene estre el codigo de capitulo para poder desglosar en calculo 
                                    unit.Capitulo = desc.Capitulo;

                                    res.Add(unit);
                                }
                            }
                        }

                    }
                    
                    
                }


            }

            if (!(sCapCod.Equals(string.Empty)) && !(sDesCod.Equals(string.Empty)) && !sDesCod.Equals(SIN_UNIT))
            {
                // Los descompuestos que estan dentro de los otros descompeustos
                BusinessContainer<Descompuesto> resTmp2 = getInstance().readDescompuestosDeDescompuesto(sObrCod, sTPreCod, sDesCod);
                foreach (Descompuesto descTmp in resTmp2)
                {
                    Descompuesto unit = getInstance().readDescompuesto(sObrCod, sTPreCod, descTmp.CodigoSubdescompuesto);
                    if (unit != null)
                    {
                        // Tiene estre el codigo de capitulo para poder desglosar en calculo 
                        unit.Capitulo = sCapCod;

                        res.Add(unit);
                    }
                }
            }

            return res;
        }



        /// <summary>
        /// Adds subchapters depth-first to the caller's list: each chapter is followed at once by
        /// its own descendants.
        /// </summary>
        private void ListaDeSubCapitulos(BusinessContainer<Capitulo> capYSubCap, string sObrCod, string sTPreCod, string sCapCod)
        {
            
            BusinessContainer<Capitulo> res = new BusinessContainer<Capitulo>();
            res = getInstance().readSubCapitulos(sObrCod, sTPreCod, sCapCod);
            

            // Vamos añadiendo a la lista de capitulos estas que estamos buscando
            foreach (Capitulo cap in res)
            {
                capYSubCap.Add(cap);
                // recursividad pues siguen existiendo nuevos capitulos hijos 
                ListaDeSubCapitulos(capYSubCap, sObrCod, sTPreCod, cap.Codigo);
            }
        }

        /// <summary>
        /// Recogemos la descripción del nodo a consultar.
        /// </summary>
        /// <param name="sObrCod">Código de la obra actual.</param>
        /// <param name="sCapCod">Código del capítulo actual.</param>
        /// <param name="sDesCod">Código del descompuesto actual.</param>
        /// <returns>Descripción del nodo a consultar.</returns>
        private string DescripcionNodo(string sObrCod, string sTPreCod, string sCapCod, string sDesCod)
        {
            // Lookup order is work unit, then chapter, then job. The fixed texts are used for
            // SIN_UNIT codes or records that are not found, and an empty string when all codes are
            // empty.
            if (!(sDesCod.Equals(string.Empty)))
            {
                if (sDesCod.Equals(SIN_UNIT))
                {
                    return SIN_DES;
                }
                else
                {
                    // Carga del descompuesto actual
                    Descompuesto desCur = getInstance().readDescompuesto(sObrCod, sTPreCod, sDesCod);
                    if (desCur != null)
                    {
                        return desCur.Descripcion;
                    }
                    else
                    {
                        return SIN_DES;
                    }
                }
            }
            else
            {
                if (!sCapCod.Equals(string.Empty))
                {
                    if (sCapCod.Equals(SIN_UNIT))
                    {
                        return SIN_CAP;
                    }
                    else
                    {
                        // Carga del capital actual
                        Capitulo capCur = getInstance().readCapitulo(sObrCod, sTPreCod, sCapCod);
                        if (capCur != null)
                        {
                            return capCur.Descripcion;
                        }
                        else
                        {
                            return SIN_CAP;
                        }
                    }
                }
                else
                {
                    if (!sObrCod.Equals(string.Empty))
                    {
                        // Carga de la obra actual
                        ObraPresDataBase obraPresDataBase = new ObraPresDataBase(dataBaseAccess);
                        return obraPresDataBase.getObraDescripcion(sObrCod);
                    }
                }
            }
            return string.Empty;
        }

        #region Metodos Privados cuando se selecciona una obra, nodoCost.Capitulo.Equals(string.Empty) 

    

        /// <summary>
        /// Cálculo del analisis de costos de una obra. Estado/carácter global de la misma
        /// </summary>
        /// <param name="nodoCostos">NodoAnalisisCostos vacio que incluye como mínimo los
        /// siguientes datos:
        /// Code de obra, fecha inicio de período a evaluar, fecha fin de perído a evaluar</param>
        /// <returns>El NodoAnalisisCostos cumplimentado</returns>
        public NodoAnalisisCostos readAnalisisDeCostosObra(NodoAnalisisCostos nodoCostos)
        {
            // Recogida de datos propios del objeto a tratar
            string sObrCod = nodoCostos.Obra;
            string sObrM = nodoCostos.ObraM;
            string sTPreCod = nodoCostos.Presupuesto;
            // new DateTime(1, 1, 1) equals DateTime.MinValue. It is the start date for every
            // cumulative ("Ori") figure.
            DateTime fecMin = new DateTime(1, 1, 1);
            DateTime fecInicioPer = nodoCostos.FechaDesde;
            DateTime fecFinPer = nodoCostos.FechaHasta;
            DateTime fecInicioPerReal = nodoCostos.FechaDesdeReal;

            // A start date of DateTime.MinValue means no period start was given. Otherwise real
            // costs start the day after FechaDesde, so FechaDesde itself falls in the previous
            // period. For example, FechaDesde 31 Jan gives real costs from 1 Feb to FechaHasta.
            // Planned cost and sales value still use FechaDesde as given.
            if (!fecInicioPer.Equals(fecMin))
            {
                fecInicioPerReal = fecInicioPer.AddDays(1);
            }

            // Recuperamos los decimales de la obra con la que estamos trabajando, para
            // en los actualizados de precios, costos, etc, estar acorde con la configuración
            // de dicha obra.
            Presupuesto obRes = getInstance().readObraPres(sObrCod, sTPreCod);
            // DECCAN, DECPRE and DECCOS are instance fields, so each call overwrites them and
            // later calls on the same controller keep the last job's settings. If the budget is
            // not found they keep the values from before, which start at 2.
            if (obRes != null)
            {
                DECCAN = obRes.ObrCanDec;
                DECPRE = obRes.ObrPCosDe;
                DECCOS = obRes.ObrCosDec;
            }

            //Descompuestos a evaluar-----------------------------
            //Miramos si existen mediciones de la obra
            long med = getInstance().countMedProdu(sObrCod, sTPreCod);
            // Sobre los capítulos es válido, pero ahora, como se evalúan los analisis de
            // costos de una obra directamente, tambien será necesario recoger los descompuestos
            // de esta.
            BusinessContainer<Descompuesto> desColGeneral = new BusinessContainer<Descompuesto>();
            // The item list is only loaded when the job has production measurements. Every planned
            // figure below uses the same test, so with no measurements the planned costs stay at
            // their default instead of showing misleading partial values.
            if (med > 0)
            {
                //combinacion obra y tpresupesto
                desColGeneral = ListaDeDescompuestos(sObrCod, sTPreCod, string.Empty, string.Empty);
            }

            // Ahora, ya pasamos al evaluado de campos en base de datos.
            try
            {
                NodoAnalisisCostos nodoCtsRes = new NodoAnalisisCostos();

                // Incorporación de datos
                nodoCtsRes.Obra = sObrCod;
                nodoCtsRes.ObraM = sObrM;
                nodoCtsRes.Presupuesto = sTPreCod;
                nodoCtsRes.Descripcion = nodoCostos.Descripcion;
                nodoCtsRes.MonedaLegal = nodoCostos.MonedaLegal;
                nodoCtsRes.MonedaDescripcion = nodoCostos.MonedaDescripcion;
                nodoCtsRes.FechaDesde = fecInicioPer;
                nodoCtsRes.FechaHasta = fecFinPer;
                nodoCtsRes.FechaDesdeReal = fecInicioPerReal;


                // The job total adds up all five cost types, including GGE, whose real cost comes
                // from all five sources.
                foreach (string tipoCosto in tiposCostos)
                {
                    NodoAnalisisCostosDetalle nodoCtsDRes = null;

                    switch (tipoCosto)
                    {
                        case "MAO":

                            nodoCtsDRes = new NodoAnalisisCostosDetalle(tipoCosto);

                            // Real.
                            nodoCtsDRes.CostoRealPer = this.CostoRealParTraObra(sObrCod, sTPreCod, fecInicioPerReal, fecFinPer, tipoCosto) +
                                this.CostoRealCosfaolObra(sObrCod, sTPreCod, fecInicioPerReal, fecFinPer, tipoCosto) +
                                this.CostoRealCosgiolObra(sObrCod, sTPreCod, fecInicioPerReal, fecFinPer, tipoCosto) +
                                this.CostoRealIntart1Obra(sObrCod, sTPreCod, fecInicioPerReal, fecFinPer, tipoCosto);

                            //Ori
                            nodoCtsDRes.CostoRealOri = this.CostoRealParTraObra(sObrCod, sTPreCod, fecMin, fecFinPer, tipoCosto) +
                                this.CostoRealCosfaolObra(sObrCod, sTPreCod, fecMin, fecFinPer, tipoCosto) +
                                this.CostoRealCosgiolObra(sObrCod, sTPreCod, fecMin, fecFinPer, tipoCosto) +
                                this.CostoRealIntart1Obra(sObrCod, sTPreCod, fecMin, fecFinPer, tipoCosto);

                            // Previsto.
                            // Si no ha configurado la medición, se visualizan los campos previstos vacios (para evitar falsas interpretaciones).
                            if (med > 0)
                            {

                                nodoCtsDRes.CostoPrevistoPer = this.CostoPrevistoMAO(sTPreCod, fecInicioPer, fecFinPer, desColGeneral);
                                // Fecha inicio = 0fecha min.
                                nodoCtsDRes.CostoPrevistoOri = this.CostoPrevistoMAO(sTPreCod, fecMin, fecFinPer, desColGeneral);

                            }
                            break;
                        case "MAQ":
                            nodoCtsDRes = new NodoAnalisisCostosDetalle(tipoCosto);

                            // Real
                            nodoCtsDRes.CostoRealPer = this.CostoRealPartesI1Obra(sObrCod, sTPreCod, fecInicioPerReal, fecFinPer, tipoCosto) +
                                this.CostoRealCosfaolObra(sObrCod, sTPreCod, fecInicioPerReal, fecFinPer, tipoCosto) +
                                this.CostoRealCosgiolObra(sObrCod, sTPreCod, fecInicioPerReal, fecFinPer, tipoCosto) +
                                this.CostoRealIntart1Obra(sObrCod, sTPreCod, fecInicioPerReal, fecFinPer, tipoCosto);

                            nodoCtsDRes.CostoRealOri = this.CostoRealPartesI1Obra(sObrCod, sTPreCod, fecMin, fecFinPer, tipoCosto) +
                                this.CostoRealCosfaolObra(sObrCod, sTPreCod, fecMin, fecFinPer, tipoCosto) +
                                this.CostoRealCosgiolObra(sObrCod, sTPreCod, fecMin, fecFinPer, tipoCosto) +
                                this.CostoRealIntart1Obra(sObrCod, sTPreCod, fecMin, fecFinPer, tipoCosto);

                            //Previsto
                            if (med > 0)
                            {
                                nodoCtsDRes.CostoPrevistoPer = this.CostoPrevistoMAQ(sTPreCod, fecInicioPer, fecFinPer, desColGeneral);
                                nodoCtsDRes.CostoPrevistoOri = this.CostoPrevistoMAQ(sTPreCod, fecMin, fecFinPer, desColGeneral);
                            }
                            break;
                        case "MAT":
                            nodoCtsDRes = new NodoAnalisisCostosDetalle(tipoCosto);
                            decimal costoRealManodeObraMaquinariaSubObra;

                            decimal costoRealExistenciasDescto;
                            decimal costoRealPendientesDescto;

                            // Pending orders and stock are read only up to fecFinPer, with no
                            // start date. The same amounts are therefore added to both the period
                            // and the cumulative MAT figures.
                            costoRealPendientesDescto = this.CostoRealPendientes(sObrCod, sTPreCod, fecFinPer);
                            costoRealExistenciasDescto = this.CostoRealExistencias(sObrCod, sTPreCod, fecFinPer);

                            // Real
                            costoRealManodeObraMaquinariaSubObra = this.CostoRealCosfaolObra(sObrCod, sTPreCod, fecInicioPerReal, fecFinPer, tipoCosto) +
                                this.CostoRealCosgiolObra(sObrCod, sTPreCod, fecInicioPerReal, fecFinPer, tipoCosto) +
                                this.CostoRealIntart1Obra(sObrCod, sTPreCod, fecInicioPerReal, fecFinPer, tipoCosto) ;

                            // Sumado lo del costo por fuera Pndiente del pedido y existencias 

                            nodoCtsDRes.CostoRealPer = costoRealManodeObraMaquinariaSubObra + costoRealPendientesDescto + costoRealExistenciasDescto; 

                            // The cumulative MAT figure reuses the pending and stock amounts read
                            // above, since they have no start date.
                            nodoCtsDRes.CostoRealOri = this.CostoRealCosfaolObra(sObrCod, sTPreCod, fecMin, fecFinPer, tipoCosto) +
                                this.CostoRealCosgiolObra(sObrCod, sTPreCod, fecMin, fecFinPer, tipoCosto) +
                                this.CostoRealIntart1Obra(sObrCod, sTPreCod, fecMin, fecFinPer, tipoCosto) + costoRealPendientesDescto + costoRealExistenciasDescto;

                            // Previsto ----------------------------------------------
                            if (med > 0)
                            {
                                    nodoCtsDRes.CostoPrevistoPer = this.CostoPrevistoMAT(sTPreCod, fecInicioPer, fecFinPer, desColGeneral);
                                    nodoCtsDRes.CostoPrevistoOri = this.CostoPrevistoMAT(sTPreCod, fecMin, fecFinPer, desColGeneral);
                            }
                            break;
                        case "SUB":
                            nodoCtsDRes = new NodoAnalisisCostosDetalle(tipoCosto);

                            // Real
                            nodoCtsDRes.CostoRealPer = this.CostoRealSubcofalObra(sObrCod, sTPreCod, fecInicioPerReal, fecFinPer);
                            nodoCtsDRes.CostoRealOri = this.CostoRealSubcofalObra(sObrCod, sTPreCod, fecMin, fecFinPer);

                            //Previsto
                            if (med > 0)
                            {
                                nodoCtsDRes.CostoPrevistoPer = this.CostoPrevistoSUB(sTPreCod, fecInicioPer, fecFinPer, desColGeneral);
                                nodoCtsDRes.CostoPrevistoOri = this.CostoPrevistoSUB(sTPreCod, fecMin, fecFinPer, desColGeneral);
                            }
                            break;
                        case "GGE":
                            nodoCtsDRes = new NodoAnalisisCostosDetalle(tipoCosto);

                            // Real
                            nodoCtsDRes.CostoRealPer = this.CostoRealParTraObra(sObrCod, sTPreCod, fecInicioPerReal, fecFinPer, tipoCosto) +
                                this.CostoRealPartesI1Obra(sObrCod, sTPreCod, fecInicioPerReal, fecFinPer, tipoCosto) +
                                this.CostoRealCosfaolObra(sObrCod, sTPreCod, fecInicioPerReal, fecFinPer, tipoCosto) +
                                this.CostoRealCosgiolObra(sObrCod, sTPreCod, fecInicioPerReal, fecFinPer, tipoCosto) +
                                this.CostoRealIntart1Obra(sObrCod, sTPreCod, fecInicioPerReal, fecFinPer, tipoCosto);

                            nodoCtsDRes.CostoRealOri = this.CostoRealParTraObra(sObrCod, sTPreCod, fecMin, fecFinPer, tipoCosto) +
                                this.CostoRealPartesI1Obra(sObrCod, sTPreCod, fecMin, fecFinPer, tipoCosto) +
                                this.CostoRealCosfaolObra(sObrCod, sTPreCod, fecMin, fecFinPer, tipoCosto) +
                                this.CostoRealCosgiolObra(sObrCod, sTPreCod, fecMin, fecFinPer, tipoCosto) +
                                this.CostoRealIntart1Obra(sObrCod, sTPreCod, fecMin, fecFinPer, tipoCosto);

                            //Previsto
                            if (med > 0)
                            {
                                nodoCtsDRes.CostoPrevistoPer = this.CostoPrevistoGGE(sTPreCod, fecInicioPer, fecFinPer, desColGeneral);
                                nodoCtsDRes.CostoPrevistoOri = this.CostoPrevistoGGE(sTPreCod, fecMin, fecFinPer, desColGeneral);
                            }

                            break;
                    }

                    // Detail nodes show the real-cost start (the day after FechaDesde), not the
                    // planned-cost start.
                    nodoCtsDRes.FechaDesde = nodoCtsRes.FechaDesdeReal;
                    nodoCtsDRes.FechaHasta = nodoCtsRes.FechaHasta;

                    // The parent totals are the sum of the detail nodes, so they must be added
                    // after each node's figures are final.
                    nodoCtsRes.CostoRealPer += nodoCtsDRes.CostoRealPer;
                    nodoCtsRes.CostoRealOri += nodoCtsDRes.CostoRealOri;
                    nodoCtsRes.CostoPrevistoPer += nodoCtsDRes.CostoPrevistoPer;
                    nodoCtsRes.CostoPrevistoOri += nodoCtsDRes.CostoPrevistoOri;

                    nodoCtsRes.NodosDetalleAnalisisCostos.Add(nodoCtsDRes);
                }

                // Sales value uses the period start as given, not the shifted start used for real
                // costs.
                nodoCtsRes.ValorVentaPer = this.ValorVenta(sObrCod, sTPreCod, string.Empty, string.Empty, fecInicioPer, fecFinPer);
                nodoCtsRes.ValorVentaOri = this.ValorVenta(sObrCod, sTPreCod, string.Empty, string.Empty, fecMin, fecFinPer);

                return nodoCtsRes;
            }
            catch (Exception err)
            {
                // Every failure is rethrown as OrathorException, keeping the message and the
                // original as inner exception.
                throw new OrathorException(err.Message, err);
            }
        }
        #endregion


        #region Metodos Privados cuando se selecciona una obra y un capítulo y/o un descompuesto


        /// <summary>
        /// Cálculo del analisis de costos de una obra en base a un capitulo o descompuesto
        /// </summary>
        /// <param name="nodoCostos">NodoAnalisisCostos vacio que incluye como mínimo los
        /// siguientes datos:
        /// Code de obra, fecha inicio de período a evaluar, fecha fin de período a evaluar</param>
        /// <returns></returns>
        public NodoAnalisisCostos readAnalisisDeCostosObra(NodoAnalisisCostos nodoCostos, string sCapCod, string sDesCod)
        {
            // Recogida de datos propios del objeto a tratar
            string sObrCod = nodoCostos.Obra;
            string sObrM = nodoCostos.ObraM;
            // The display texts for "no chapter" and "no work unit" are turned back into the
            // SIN_UNIT code, which is what the lookups and DescripcionNodo expect.
            string sCfaCod = (sCapCod.Equals(SIN_CAP) ? SIN_UNIT : sCapCod);
            string sDfaCod = (sDesCod.Equals(SIN_DES) ? SIN_UNIT : sDesCod);
            string sTPreCod = nodoCostos.Presupuesto;
            DateTime fecMin = new DateTime(1, 1, 1);
            DateTime fecInicioPer = nodoCostos.FechaDesde;
            DateTime fecFinPer = nodoCostos.FechaHasta;
            DateTime fecInicioPerReal = nodoCostos.FechaDesdeReal;
            
            BusinessContainer<Descompuesto> desCon = new BusinessContainer<Descompuesto>();
            // Same rule as the whole-job overload: a start of 31 Jan makes real costs start on 1
            // Feb. Planned figures and sales value keep fecInicioPer.
            if (!fecInicioPer.Equals(fecMin))
            {
                fecInicioPerReal = fecInicioPer.AddDays(1);
            }

            // Recuperamos los decimales de la obra con la que estamos trabajando, para
            // en los actualizados de precios, costos, etc, estar acorde con la configuración
            // de dicha obra.
            Presupuesto obRes = getInstance().readObraPres(sObrCod, sTPreCod);
            // Same as the whole-job overload: the decimal settings are overwritten on this
            // instance and left unchanged if the budget is not found.
            if (obRes != null)
            {
                DECCAN = obRes.ObrCanDec;
                DECPRE = obRes.ObrPCosDe;
                DECCOS = obRes.ObrCosDec;
            }
            //
            // Como es obra, capitulo o unidad podemos ahora llamar a la lsita de descompeustos
            // pues es donde necesitaremos usarla
            //
            //medicion me dice si existan mediciones 
            long med = getInstance().countMedProdu(sObrCod, sTPreCod);
            // With no measurements desCon stays empty and the planned branches below are skipped.
            if (med > 0)
            {
                // Pero esta lista la usamos si es un Caft 
                if (sDfaCod.Trim().Equals(string.Empty))
                {
                    //combinacion obra y tpresupesto
                    desCon = ListaDeDescompuestos(sObrCod, sTPreCod, sCfaCod, sDfaCod);
                }
                else
                {
                    // Si es para unidad de obra recogemos su descompuesto y lo añadimos a la lista    
                    Descompuesto desConTmp = getInstance().readDescompuesto(sObrCod, sTPreCod, sDfaCod);
                    if (desConTmp != null)
                    {
                        desConTmp.Capitulo = sCfaCod;
                        desCon.Add(desConTmp);
                    }
                }
            }


            // Ahora, ya pasamos al evaluado de campos en base de datos.
            try
            {
                NodoAnalisisCostos nodoCtsRes = new NodoAnalisisCostos();

                // Incorporación de datos
                nodoCtsRes.Obra = sObrCod;
                nodoCtsRes.ObraM = sObrM;
                nodoCtsRes.Presupuesto = sTPreCod;
                nodoCtsRes.Capitulo = sCfaCod;
                nodoCtsRes.Descompuesto = sDfaCod;

                // Evitamos que relacionado con la combinación de tipo de análisis de costos que sDesCod equivalentes MENOS UNIDAD
                // aparezca cargado otro nombre que el predefinido.
                if (!(sDesCod.Equals(SIN_DES)))
                    nodoCtsRes.Descripcion = this.DescripcionNodo(sObrCod, sTPreCod, sCfaCod, sDfaCod);
                else
                    nodoCtsRes.Descripcion = SIN_DES;

                nodoCtsRes.MonedaLegal = nodoCostos.MonedaLegal;
                nodoCtsRes.MonedaDescripcion = nodoCostos.MonedaDescripcion;
                nodoCtsRes.FechaDesde = fecInicioPer;
                nodoCtsRes.FechaHasta = fecFinPer;
                nodoCtsRes.FechaDesdeReal = fecInicioPerReal;

                // Recuperamos para cada tipo de costo los datos del nodo, en caso de existir, y la incorporamos a la
                // lista de nodos de detalle del nodo de nivel mayor.
                // Decidimos crear el nodo de tipo detalle siempre.
                if (!(sTPreCod.Equals(string.Empty)))
                {
                    // GGE is not in this list. For a chapter or work unit, planned overhead is
                    // folded into MAT below, and no real overhead is computed.
                    foreach (string tipoCosto in tiposCostosBase)
                    {
                        NodoAnalisisCostosDetalle nodoCtsDRes = null;
                        decimal costoRealExistenciasUnidad;
                        decimal costoRealPendientesUnidad;
                        decimal[] costoRealCosfFol = new decimal[3];
                        decimal[] costoRealCosfOri = new decimal[3];
                        decimal[] costoRealCosgFol = new decimal[6];
                        decimal[] costoRealCosgOri = new decimal[6];
                        decimal[] costoRealIntartFol = new decimal[6];
                        decimal[] costoRealIntartOri = new decimal[6];

                        // Each pair is read once per cost type, once for the period and once from
                        // DateTime.MinValue (cumulative). MAO and MAQ take only slots 1 and 4 of
                        // the arrays (slot 1 only for the first one), while MAT takes every slot.
                        costoRealCosfFol = this.CostoRealCosfaol(sObrCod, sTPreCod, sCfaCod, sDfaCod, fecInicioPerReal, fecFinPer, tipoCosto);
                        costoRealCosfOri = this.CostoRealCosfaol(sObrCod, sTPreCod, sCfaCod, sDfaCod, fecMin, fecFinPer, tipoCosto);
                        costoRealCosgFol = this.CostoRealCosgiol(sObrCod, sTPreCod, sCfaCod, sDfaCod, fecInicioPerReal, fecFinPer, tipoCosto);
                        costoRealCosgOri = this.CostoRealCosgiol(sObrCod, sTPreCod, sCfaCod, sDfaCod, fecMin, fecFinPer, tipoCosto);
                        costoRealIntartFol = this.CostoRealIntart1(sObrCod, sTPreCod, sCfaCod, sDfaCod, fecInicioPerReal, fecFinPer, tipoCosto);
                        costoRealIntartOri = this.CostoRealIntart1(sObrCod, sTPreCod, sCfaCod, sDfaCod, fecMin, fecFinPer, tipoCosto);

                        switch (tipoCosto)
                        {
                            case "MAO":

                                nodoCtsDRes = new NodoAnalisisCostosDetalle(tipoCosto);

                                //Real
                                nodoCtsDRes.CostoRealPer = this.CostoRealParTra(sObrCod, sTPreCod, sCfaCod, sDfaCod, fecInicioPerReal, fecFinPer, tipoCosto);
                                nodoCtsDRes.CostoRealPer = nodoCtsDRes.CostoRealPer + costoRealCosfFol[1] + costoRealCosgFol[1] + costoRealCosgFol[4] + costoRealIntartFol[1] +
                                                    costoRealIntartFol[4];

                                nodoCtsDRes.CostoRealOri = this.CostoRealParTra(sObrCod, sTPreCod, sCfaCod, sDfaCod, fecMin, fecFinPer, tipoCosto);
                                nodoCtsDRes.CostoRealOri = nodoCtsDRes.CostoRealOri + costoRealCosfOri[1] + costoRealCosgOri[1] + costoRealCosgOri[4] + costoRealIntartOri[1] +
                                                    costoRealIntartOri[4];

                                // Previsto
                                if (med > 0)
                                {
                                    nodoCtsDRes.CostoPrevistoPer = this.CostoPrevistoMAO(sTPreCod, fecInicioPer, fecFinPer, desCon);
                                    nodoCtsDRes.CostoPrevistoOri = this.CostoPrevistoMAO(sTPreCod, fecMin, fecFinPer, desCon);
                                }
                                break;
                            case "MAQ":

                                nodoCtsDRes = new NodoAnalisisCostosDetalle(tipoCosto);

                                nodoCtsDRes.CostoRealPer = this.CostoRealPartesI1(sObrCod, sTPreCod, sCfaCod, sDfaCod, fecInicioPerReal, fecFinPer, tipoCosto);
                                nodoCtsDRes.CostoRealPer = nodoCtsDRes.CostoRealPer + costoRealCosfFol[1] + costoRealCosgFol[1] + costoRealCosgFol[4] + costoRealIntartFol[1] +
                                                    costoRealIntartFol[4];

                                nodoCtsDRes.CostoRealOri = this.CostoRealPartesI1(sObrCod, sTPreCod, sCfaCod, sDfaCod, fecMin, fecFinPer, tipoCosto);
                                nodoCtsDRes.CostoRealOri = nodoCtsDRes.CostoRealOri + costoRealCosfOri[1] + costoRealCosgOri[1] + costoRealCosgOri[4] + costoRealIntartOri[1] +
                                                    costoRealIntartOri[4];


                                // Previsto
                                if (med > 0)
                                {
                                    nodoCtsDRes.CostoPrevistoPer = this.CostoPrevistoMAQ(sTPreCod, fecInicioPer, fecFinPer, desCon);
                                    nodoCtsDRes.CostoPrevistoOri = this.CostoPrevistoMAQ(sTPreCod, fecMin, fecFinPer, desCon);
                                }

                                break;
                            case "MAT":

                                nodoCtsDRes = new NodoAnalisisCostosDetalle(tipoCosto);

                                costoRealPendientesUnidad = this.CostoRealPendientes(sObrCod, sTPreCod, fecFinPer);
                                costoRealExistenciasUnidad = this.CostoRealExistencias(sObrCod, sTPreCod, fecFinPer);

                                nodoCtsDRes.CostoRealPer = costoRealCosfFol[0] + costoRealCosfFol[1] + costoRealCosfFol[2] +
                                                            costoRealCosgFol[0] + costoRealCosgFol[1] + costoRealCosgFol[2] +
                                                            costoRealCosgFol[3] + costoRealCosgFol[4] + costoRealCosgFol[5] +
                                                            costoRealIntartFol[0] + costoRealIntartFol[1] + costoRealIntartFol[2] +
                                                            costoRealIntartFol[3] + costoRealIntartFol[4] + costoRealIntartFol[5] ;

                                nodoCtsDRes.CostoRealOri = costoRealCosfOri[0] + costoRealCosfOri[1] + costoRealCosfOri[2] +
                                                            costoRealCosgOri[0] + costoRealCosgOri[1] + costoRealCosgOri[2] +
                                                            costoRealCosgOri[3] + costoRealCosgOri[4] + costoRealCosgOri[5] +
                                                            costoRealIntartOri[0] + costoRealIntartOri[1] + costoRealIntartOri[2] +
                                                            costoRealIntartOri[3] + costoRealIntartOri[4] + costoRealIntartOri[5] ;

                                // Trim makes a SIN_UNIT chapter or unit count as empty here.
                                // Pending orders and stock are read for the whole job up to
                                // fecFinPer, so they are added only at this level, and the same
                                // amount goes into both the period and the cumulative figure.
                                bool sinCapituloNiUnidad = sCfaCod.Trim().Equals(string.Empty) && sDfaCod.Trim().Equals(string.Empty);

                                if (sinCapituloNiUnidad)
                                {
                                    nodoCtsDRes.CostoRealPer = nodoCtsDRes.CostoRealPer + costoRealPendientesUnidad + costoRealExistenciasUnidad;
                                    nodoCtsDRes.CostoRealOri = nodoCtsDRes.CostoRealOri + costoRealPendientesUnidad + costoRealExistenciasUnidad;
                                }

                                // Previsto
                                if (med > 0)
                                {
                                    nodoCtsDRes.CostoPrevistoPer = this.CostoPrevistoMAT(sTPreCod, fecInicioPer, fecFinPer, desCon);
                                    nodoCtsDRes.CostoPrevistoOri = this.CostoPrevistoMAT(sTPreCod, fecMin, fecFinPer, desCon);

                                    // Para capítulo o unidad de obra se suman los gastos generales previstos
                                    if (!sinCapituloNiUnidad)
                                    {
                                        nodoCtsDRes.CostoPrevistoPer += this.CostoPrevistoGGE(sTPreCod, fecInicioPer, fecFinPer, desCon);
                                        nodoCtsDRes.CostoPrevistoOri += this.CostoPrevistoGGE(sTPreCod, fecMin, fecFinPer, desCon);
                                    }
                                }
                                break;
                            case "SUB":

                                nodoCtsDRes = new NodoAnalisisCostosDetalle(tipoCosto);

                                nodoCtsDRes.CostoRealPer = this.CostoRealSubcofal(sObrCod, sTPreCod, sCfaCod, sDfaCod, fecInicioPerReal, fecFinPer);
                                nodoCtsDRes.CostoRealOri = this.CostoRealSubcofal(sObrCod, sTPreCod, sCfaCod, sDfaCod, fecMin, fecFinPer);

                                // Previsto
                                if (med > 0)
                                {
                                    nodoCtsDRes.CostoPrevistoPer = this.CostoPrevistoSUB(sTPreCod, fecInicioPer, fecFinPer, desCon);
                                    nodoCtsDRes.CostoPrevistoOri = this.CostoPrevistoSUB(sTPreCod, fecMin, fecFinPer, desCon);
                                }

                                break;

                        } //fin switch
                        
                        
                       // Every case of the switch assigns a node, so this test only guards against
                       // a cost type added to the list without a case.
                       if (nodoCtsDRes != null)
                       { 
                            nodoCtsDRes.FechaDesde = nodoCtsRes.FechaDesdeReal;
                            nodoCtsDRes.FechaHasta = nodoCtsRes.FechaHasta;

                            nodoCtsRes.CostoRealPer += nodoCtsDRes.CostoRealPer;
                            nodoCtsRes.CostoRealOri += nodoCtsDRes.CostoRealOri;
                            nodoCtsRes.CostoPrevistoPer += nodoCtsDRes.CostoPrevistoPer;
                            nodoCtsRes.CostoPrevistoOri += nodoCtsDRes.CostoPrevistoOri;

                            nodoCtsRes.NodosDetalleAnalisisCostos.Add(nodoCtsDRes);
                       }
                    }

                    nodoCtsRes.ValorVentaPer = this.ValorVenta(sObrCod, sTPreCod, sCfaCod, sDfaCod, fecInicioPer, fecFinPer);
                    nodoCtsRes.ValorVentaOri = this.ValorVenta(sObrCod, sTPreCod, sCfaCod, sDfaCod, fecMin, fecFinPer);
                }

                return nodoCtsRes;
            }
            catch (Exception err)
            {
                throw new OrathorException(err.Message, err);
            }
        }
        #endregion


        #region Metodos Privados de calculo de datos
        /// <summary>
        /// Calcula el valor de venta de la unidad
        /// </summary>
        /// <param name="sObrCod"></param>
        /// <param name="sCapCod"></param>
        /// <param name="sDesCod"></param>
        /// <param name="fecInicio"></param>
        /// <param name="fecFin"></param>
        /// <returns></returns>
        private decimal ValorVenta(string sObrCod, string sTPreCod, string sCapCod, string sDesCod, DateTime fecInicio, DateTime fecFin)
        {
            decimal vvacFin = 0;
            decimal vvacIni = 0;
            decimal vvTotal = 0;

            MedProduDataBase medProDataBase = new MedProduDataBase(dataBaseAccess);

            medProDataBase.setObrCod(sObrCod);
            medProDataBase.setTPreCod(sTPreCod);
            medProDataBase.setMedCapCod(sCapCod);
            medProDataBase.setMedDesCod(sDesCod);
            medProDataBase.setMedFecha(fecInicio);

            // The result is the accumulated sales at fecFin minus those at fecInicio. For example,
            // 1200 at the start and 1500 at the end gives 300. If the end value is 0 the result is
            // 0 whatever the start value was. A start of 0 returns the end value.
            vvacIni = medProDataBase.ventasMedProdu();

            medProDataBase.setMedFecha(fecFin);

            vvacFin = medProDataBase.ventasMedProdu();

            // A zero end figure is taken as no measurement, and the method returns 0.
            if (vvacFin != 0)
            {
                if (vvacIni == 0)
                {
                    vvTotal = vvacFin;
                }
                else
                {
                    vvTotal = vvacFin - vvacIni;
                }
            }
            return vvTotal;
        }

        /// <summary>
        /// Método que calcula coste real de subcontratas para una unidad de obra / capítulo.
        /// </summary>
        /// <param name="sObrCod">Código de la obra a evaluar</param>
        /// <param name="sCapCod">Código de capítulo a evaluar</param>
        /// <param name="sDesCod">Código de unidad de obra a evaluar</param>
        /// <param name="fecInicio">Fecha de inicio de evaluación del período</param>
        /// <param name="fecFin">Fecha de fin de evaluación del período</param>
        /// <returns></returns>
        private decimal CostoRealSubcofal(string sObrCod, string sTPreCod, string sCapCod, string sDesCod, DateTime fecInicio, DateTime fecFin)
        {
            decimal brutoImp = 0;
            try
            {
                // For the whole job the total is rounded once. For a chapter or unit each line is
                // rounded before adding, so the two can differ: with DECCOS 2, lines of 0.004 and
                // 0.004 give 0.00 here but 0.01 when rounded as one total.
                if (sCapCod.Equals(string.Empty) && sDesCod.Equals(string.Empty))
                {
                    return System.Math.Round(getInstance().readSubcontrataDet(sObrCod, sTPreCod, fecInicio, fecFin), DECCOS);

                }
                // Coste de subcontratas: sumatorio de la base imponible de las lineas de subcontrata.
                BusinessContainer<SubcontrataDet> brutoImpCont = new BusinessContainer<SubcontrataDet>();

                brutoImpCont = getInstance().readSubcontrataDet(sObrCod, sTPreCod, sCapCod, sDesCod, fecInicio, fecFin);
                foreach (SubcontrataDet treb in brutoImpCont)
                {
                    brutoImp += System.Math.Round(treb.BaseImponible, DECCOS);
                }
                return brutoImp;
            }
            catch (Exception err)
            {
                throw new OrathorException(err.Message, err);
            }
        }

        private decimal CostoRealSubcofalObra(string sObrCod, string sTPreCod, DateTime fecInicio, DateTime fecFin)
        {

            try
            {
                return System.Math.Round(getInstance().readSubcontrataDet(sObrCod, sTPreCod, fecInicio, fecFin), DECCOS);
                
            }
            catch (Exception err)
            {
                throw new OrathorException(err.Message, err);
            }
        }

        #endregion


        #region Metodos Privados sobre recogida de datos de Costos segun uso de obra o capitulo

        /// <summary>
        /// Método que calcula el costo real en mano de obra para una unidad de obra/capítulo/obra en base a su código de trabajador.
        /// Serán válidas las consultas que no se quieran detallar a tal nivel.
        /// </summary>
        /// <param name="sObrCod">Código de la obra a evaluar</param>
        /// <param name="sCapCod">Código de capítulo a evaluar</param>
        /// <param name="sDesCod">Código de unidad de obra a evaluar</param>
        /// <param name="fecInicio">Fecha de inicio de evaluación del período</param>
        /// <param name="fecFin">Fecha de fin de evaluación del período</param>
        /// <param name="eTipo">Tipo de mano de obra existente: 1.- mano de obra de trabajadores con asignación propia de datos.
        /// 2.- mano de obra de trabajadores subcontratados (autónomos), y 3.- mano de obra de trabajadores con asignación externa de datos (MAOE)</param>
        /// <returns></returns>
        private decimal CostoRealParTra(string sObrCod, string sTPreCod, string sCapCod, string sDesCod, DateTime fecInicio, DateTime fecFin, string eTipo)
        {
            decimal costo = 0;

            try
            {
                // Empty chapter and unit means the whole job, and the data layer returns the total
                // already added up. Otherwise the cost is hours times the employee hourly price
                // for each work report line, with no rounding.
                if (sCapCod.Equals(string.Empty) && sDesCod.Equals(string.Empty))
                {
                    return getInstance().readParteTrabajadorOrathorObra(sObrCod, sTPreCod, fecInicio, fecFin, eTipo);
                }

                // Coste de mano de obra: sumatorio de horas por precio hora de los trabajadores.
                BusinessContainer<ParteTrabajadorOrathor> ptrabCont = new BusinessContainer<ParteTrabajadorOrathor>();

                ptrabCont = getInstance().readParteTrabajadorOrathorObra(sObrCod, sTPreCod, sCapCod, sDesCod, fecInicio, fecFin, eTipo);
                foreach (ParteTrabajadorOrathor treb in ptrabCont)
                {
                    costo = costo + ((treb.Horas) * treb.PrecioHoraEmp);
                }

                return costo;
            }
            catch (Exception err)
            {
                throw new OrathorException(err.Message, err);
            }
        }

        /// <summary>
        /// Método que calcula el costo real en mano de obra para una unidad de obra/capítulo/obra en base a su código de trabajador.
        /// Serán válidas las consultas que no se quieran detallar a tal nivel.
        /// </summary>
        /// <param name="sObrCod">Código de la obra a evaluar</param>
        /// <param name="fecInicio">Fecha de inicio de evaluación del período</param>
        /// <param name="fecFin">Fecha de fin de evaluación del período</param>
        /// <param name="eTipo">Tipo de mano de obra existente: 1.- mano de obra de trabajadores con asignación propia de datos.
        /// 2.- mano de obra de trabajadores subcontratados (autónomos), y 3.- mano de obra de trabajadores con asignación externa de datos (MAOE)</param>
        /// <returns></returns>
        private decimal CostoRealParTraObra(string sObrCod, string sTPreCod, DateTime fecInicio, DateTime fecFin, string eTipo)
        {

            try
            {
                return getInstance().readParteTrabajadorOrathorObra(sObrCod, sTPreCod, fecInicio, fecFin, eTipo);
            }
            catch (Exception err)
            {
                throw new OrathorException(err.Message, err);
            }
        }

        /// <summary>
        /// Método que calcula coste real de maquinaria para una unidad de obra / capítulo consultando por el código del parte.
        /// </summary>
        /// <param name="sObrCod">Código de la obra a evaluar</param>
        /// <param name="sCapCod">Código de capítulo a evaluar</param>
        /// <param name="sDesCod">Código de unidad de obra a evaluar</param>
        /// <param name="fecInicio">Fecha de inicio de evaluación del período</param>
        /// <param name="fecFin">Fecha de fin de evaluación del período</param>
        /// <returns></returns>
        private decimal CostoRealPartesI1(string sObrCod, string sTPreCod, string sCapCod, string sDesCod, DateTime fecInicio, DateTime fecFin, string tipoCosto)
        {
            decimal costo = 0;
            try
            {
                // Whole job when both codes are empty. Otherwise the cost is time units times
                // hourly price for each machinery report, with no rounding.
                if (sCapCod.Equals(string.Empty) && sDesCod.Equals(string.Empty))
                {
                    return getInstance().readParteDeMaquinariaObra(sObrCod, sTPreCod, fecInicio, fecFin, tipoCosto);

                }

                // Coste de maquinaria: sumatorio de unidades de tiempo por precio hora de los partes.
                BusinessContainer<ParteDeMaquinaria> parteMaqui = new BusinessContainer<ParteDeMaquinaria>();
                parteMaqui = getInstance().readParteDeMaquinariaObra(sObrCod, sTPreCod, sCapCod, sDesCod, fecInicio, fecFin, tipoCosto);
                foreach (ParteDeMaquinaria maqui in parteMaqui)
                {
                    costo = costo + (maqui.UnidadesTiempo*maqui.PrecioHora);
                }

                return costo;
            }
            catch (Exception err)
            {
                throw new OrathorException(err.Message, err);
            }
        }

        private decimal CostoRealPartesI1Obra(string sObrCod, string sTPreCod, DateTime fecInicio, DateTime fecFin, string tipoCosto)
        {
            try
            {
                return getInstance().readParteDeMaquinariaObra(sObrCod, sTPreCod, fecInicio, fecFin, tipoCosto);

            }
            catch (Exception err)
            {
                throw new OrathorException(err.Message, err);
            }
        }
        #endregion

     }
}
