/*
 * Loads lists of works (obras) for the query screens and fills each one with edit flags, budget
 * totals, currency, planning and location labels. The three paginated readers start from
 * readObrasBCtlByFiltroEstadoAndPagination. For each obra they set the edit flags, load its
 * budgets and then call readDatosCostoYCertificacion, which derives cost and certification data
 * from the budgets flagged ObrTPreCos or ObrTPreCer. readProyectosByFiltrosAndPagination turns the
 * company, client and location filters into quoted, comma-separated code lists, queries the obras
 * and fills labels through ReadExternalAttributes. The readers by company and state collect obras
 * company by company. Each method with a try block rethrows any failure as an OrathorException
 * that keeps the original message and inner exception.
 */
using System;
using System.Collections.Generic;
using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.Seguridad;
using VelvoRia.Core.Terceros;
using VelvoRia.Core.PlanificacionObra.Gantt;
using VelvoRia.Core.Util;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.PresupuestosObra.Mediciones;
using VelvoRia.Persistence.PresupuestosObra.Obras;
using VelvoRia.Persistence.Comunes;
using VelvoRia.Persistence.Seguridad;
using VelvoRia.Persistence.Terceros;
using VelvoRia.Persistence;
using VelvoRia.Persistence.PresupuestosObra.Presupuestos;
using VelvoRia.Persistence.PresupuestosObra.Mediciones;
using VelvoRia.Persistence.PlanificacionObra.Gantt;

namespace VelvoRia.Core.PresupuestosObra
{
    partial class ObraController : Core.Util.BaseController
    {
        #region Consultas de Presupuestos (Obra y Filtro)

        /// <summary>
        /// Paginated list that keeps only the derived fields. After the flags, totals and currency
        /// are computed, the budget collections are dropped from each obra, so the returned items
        /// carry no budget objects.
        /// </summary>
        private BusinessContainer<ObraBCtl> readObraBCtlPagination(String searchText, String estado, String usuario, Int32 begin, Int32 end)
        {
            try
            {
                BusinessContainer<ObraBCtl> Container = this.readObrasBCtlByFiltroEstadoAndPagination(searchText, estado, usuario, begin, end);
                foreach (ObraBCtl objObra in Container)
                {
                    // All three flags start as true. readDatosCostoYCertificacion overwrites
                    // CanEditControlCosto and CanEditCertificacion only when it finds a budget
                    // with the matching flag, so an obra with no flagged budgets keeps both as
                    // true. CanEditEmpresa is recomputed two lines below.
                    objObra.CanEditEmpresa = objObra.CanEditControlCosto = objObra.CanEditCertificacion = true;
                    // The budgets must be loaded before readDatosCostoYCertificacion, which reads
                    // PresupuestosBCtl directly and returns early when it is null or empty.
                    objObra.PresupuestosBCtl = getInstance().readPresupuestosBCtlByFilterAndPagination(objObra.Codigo, String.Empty, -1, -1);
                    objObra.CanEditEmpresa = this.canEditEmpresaObraBCtl(objObra);
                    this.readDatosCostoYCertificacion(objObra);
                    // These fields are cleared only after readDatosCostoYCertificacion has used
                    // the budgets; clearing them earlier would leave the totals and flags unset.
                    objObra.PresupuestoCosto = null;
                    objObra.Presupuestos = null;
                    objObra.PresupuestosBCtl = null;
                    // setUnchanged comes after every assignment in the loop, so no field set here
                    // is assigned after it.
                    objObra.setUnchanged();
                }
                return Container;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Same flow as readObraBCtlPagination, except that the loaded PresupuestosBCtl stays on
        /// each returned obra.
        /// </summary>
        public BusinessContainer<ObraBCtl> readObrasBCtlByFiltroEstadoAndExternalAttributesPagination(String searchText, String sEstado, String sUsuario, Int32 begin, Int32 end)
        {
            try
            {
                BusinessContainer<ObraBCtl> Container = this.readObrasBCtlByFiltroEstadoAndPagination(searchText, sEstado, sUsuario, begin, end);
                foreach (ObraBCtl objObra in Container)
                {
                    objObra.CanEditEmpresa = objObra.CanEditControlCosto = objObra.CanEditCertificacion = true;
                    objObra.PresupuestosBCtl = getInstance().readPresupuestosBCtlByFilterAndPagination(objObra.Codigo, String.Empty, -1, -1);
                    objObra.CanEditEmpresa = this.canEditEmpresaObraBCtl(objObra);
                    this.readDatosCostoYCertificacion(objObra);
                    objObra.setUnchanged();
                }
                return Container;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Walks the obra's budgets in order and fills the cost-side fields from budgets flagged
        /// ObrTPreCos and the certification-side fields from budgets flagged ObrTPreCer. A single
        /// budget can carry both flags and then feeds both sides. When several budgets share a
        /// flag, the last one processed decides PresupCod, the labels and the edit flags.
        /// </summary>
        private void readDatosCostoYCertificacion(ObraBCtl obra)
        {
            // With no budgets, the totals, currency and edit flags are left exactly as the caller
            // set them.
            if (obra.PresupuestosBCtl == null || obra.PresupuestosBCtl.Count == 0)
            {
                return;
            }
            // These selections persist across iterations, so the currency choice at the end of
            // each pass sees every flagged budget read so far.
            PresupuestoBCtl objPresSeleccionadoCostos = null;
            PresupuestoBCtl objPresSeleccionadoVenta = null;
            // Holds the currency of the most recent budget that had chapters. It stays empty if no
            // flagged budget has chapters.
            String monedaObra = String.Empty;
            foreach (PresupuestoBCtl presupuesto in obra.PresupuestosBCtl)
            {
                // Budgets without either flag skip all reads; they only get the obra's Empresa at
                // the end of the pass.
                if (presupuesto.ObrTPreCos || presupuesto.ObrTPreCer)
                {
                    if (presupuesto.ObrTPreCos)
                    {
                        objPresSeleccionadoCostos = presupuesto;
                        obra.PresupCod = presupuesto.TPreCod;
                        // The label is set only when the budget type is found, so an unknown type
                        // leaves PresupuestoACosto unchanged.
                        TipoPresupuesto objTipoPresupuesto = getInstance().readTipoPresupuesto(presupuesto.TPreCod);
                        if (objTipoPresupuesto != null)
                        {
                            obra.PresupuestoACosto = objTipoPresupuesto.Descripcion + " [" + presupuesto.TPreCod + "]";
                        }
                        obra.CanEditControlCosto = this.canEditPresupuestoCostoObraBCtl(obra, presupuesto.TPreCod);
                        // Uses the PresupCod just assigned, so the latest production measurement
                        // belongs to this cost budget.
                        MedicionProduccion objMedicionProduccion = getInstance().getUltimaMedicionProduccion(obra.Codigo, obra.PresupCod);
                        if (objMedicionProduccion != null)
                        {
                            obra.UltimaMedicionProduccion = objMedicionProduccion.Fecha;
                        }                        
                    }

                    if (presupuesto.ObrTPreCer)
                    {
                        objPresSeleccionadoVenta = presupuesto;
                        obra.CanEditCertificacion = this.canEditPresupuestoVentaObraBCtl(obra, presupuesto.TPreCod);
                    }

                    //Costes
                    BusinessContainer<Capitulo> objCapitulos = getInstance().readCapitulos(obra.Codigo, presupuesto.TPreCod);
                    // A flagged budget with no chapters neither resets nor adds to the totals and
                    // does not update monedaObra. The totals from an earlier budget therefore
                    // stand.
                    if (objCapitulos != null && objCapitulos.Count > 0)
                    {
                        // The per-budget obra record, keyed by obra code and budget type, supplies
                        // the currency and the decimal settings passed to the chapter total
                        // calculations.
                        ObraPresDataBase objObraPres = new ObraPresDataBase(dataBaseAccess);
                        objObraPres.setObrCod(obra.Codigo);
                        objObraPres.setTPreCod(presupuesto.TPreCod);
                        objObraPres.read();

                        monedaObra = objObraPres.getObrMonPC();
                        Int32 obrCosDec = objObraPres.getObrCosDec();
                        Int32 obrCerDec = objObraPres.getObrCerDec();
                        Int32 obrCanDec = objObraPres.getObrCanDec();
                        Int32 obrPretCosDeci = objObraPres.getObrPCosDe();
                        Int32 obrPretVenDeci = objObraPres.getObrPVenDe();

                        // Each total is zeroed when a budget carrying its flag has chapters, so with
                        // several budgets sharing a flag only the last one with chapters is left in
                        // TotalPresupCentroCosto and TotalPresupCertificacion, not a sum over
                        // budgets.
                        if (presupuesto.ObrTPreCos)
                        {
                            obra.TotalPresupCentroCosto = 0;
                        }
                        if (presupuesto.ObrTPreCer)
                        {
                            obra.TotalPresupCertificacion = 0;
                        }

                        // Each chapter adds its cost total, its sale total, or both, depending on
                        // the budget's flags. For example, chapters with cost totals of 100 and
                        // 250 leave TotalPresupCentroCosto at 350.
                        foreach (Capitulo capitulo in objCapitulos)
                        {
                            if (presupuesto.ObrTPreCos)
                            {
                                obra.TotalPresupCentroCosto += getInstance().getTotalCosto(capitulo, obrCosDec, obrCanDec, obrPretCosDeci);
                            }
                            if (presupuesto.ObrTPreCer)
                            {
                                obra.TotalPresupCertificacion += getInstance().getTotalVenta(capitulo, obrCerDec, obrCanDec, obrPretVenDeci);
                            }
                        }
                    }
                }

                // Runs after each budget. When the cost and certification budgets are different
                // objects, the certification currency is monedaObra. For example, cost budget A
                // with chapters in one currency and certification budget B with chapters in
                // another end with B's currency. When one budget holds both flags, the company
                // currency is used. If either side is missing, MonedaCertificacion is not touched.
                if (objPresSeleccionadoCostos != null && objPresSeleccionadoVenta != null && objPresSeleccionadoCostos != objPresSeleccionadoVenta)
                {
                    obra.MonedaCertificacion = monedaObra;
                }
                else if (objPresSeleccionadoCostos != null && objPresSeleccionadoVenta != null)
                {
                    obra.MonedaCertificacion = obra.CodigoMonedaEmpresa;
                }

                // Every budget of the obra, flagged or not, receives the obra's company.
                presupuesto.Empresa = obra.Empresa;
            }
        }

        /// <summary>
        /// Same flow as readObrasBCtlByFiltroEstadoAndExternalAttributesPagination, plus the active
        /// base planning version of the cost budget.
        /// </summary>
        public BusinessContainer<ObraBCtl> readObrasBCtlByFiltroEstadoAndPlanningAndExternalAttributesPagination(String searchText, String sEstado, String sUsuario, Int32 begin, Int32 end)
        {
            try
            {
                BusinessContainer<ObraBCtl> Container = this.readObrasBCtlByFiltroEstadoAndPagination(searchText, sEstado, sUsuario, begin, end);
                foreach (ObraBCtl objObra in Container)
                {
                    objObra.CanEditEmpresa = objObra.CanEditControlCosto = objObra.CanEditCertificacion = true;
                    objObra.PresupuestosBCtl = getInstance().readPresupuestosBCtlByFilterAndPagination(objObra.Codigo, String.Empty, -1, -1);
                    objObra.CanEditEmpresa = this.canEditEmpresaObraBCtl(objObra);
                    this.readDatosCostoYCertificacion(objObra);

                    // PresupCod is assigned in readDatosCostoYCertificacion from a cost-flagged
                    // budget. The planning lookup is skipped when it equals String.Empty.
                    if (objObra.PresupCod != String.Empty)
                    {
                        PlanningVersiones objPlanningVersiones = getInstance().readPlanningVersionesBaseActiva(objObra.Codigo, objObra.PresupCod);
                        if (objPlanningVersiones != null)
                        {
                            // The version description is simply the numeric version id as text;
                            // the start and end dates come from the same version.
                            objObra.DescripcionVersion = objPlanningVersiones.IdVersion.ToString();
                            objObra.IdVersion = objPlanningVersiones.IdVersion;
                            objObra.FechaInicio = objPlanningVersiones.FechaInicio;
                            objObra.FechaFin = objPlanningVersiones.FechaFin;
                        }
                    }
                    objObra.setUnchanged();
                }
                return Container;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Fills the display labels for company and currency, client, postal code, town, province
        /// and country. The location lookups are chained, and each one runs only if the previous
        /// one returned a record.
        /// </summary>
        private void ReadExternalAttributes(ObraBCtl obra)
        {
            // ReadExternalObraMoneda returns the same instance it receives, so the reassignment
            // keeps working on the caller's obra.
            obra = this.ReadExternalObraMoneda(obra);
            // A client code of zero or less skips the client lookup, leaving
            // NombreCliente_CodigoCliente unchanged.
            if (obra.CodigoClientes > 0)
            {
                ClienteTercerosBCtl objCliente = getInstance().ReadClienteTercerosBCtlHeader(obra.CodigoClientes);
                if (objCliente != null)
                {
                    obra.NombreCliente_CodigoCliente = objCliente.NombreCompleto + "[" + objCliente.CltCodM + "]";
                }
            }

            // The postal code record gives the alphanumeric code and town, and its province code
            // leads to the province. The province's country code then leads to the country. Labels
            // take the form "name [code]".
            CodigoPostal objCP = getInstance().readCodigoPostal(obra.CodigoPostal);
            if (objCP != null)
            {
                obra.CodigoPostalAlfanumerico = objCP.CodPos;
                obra.CodigoPoblacion = objCP.Poblacion;
                Provincia objProvincia = getInstance().readProvincia(objCP.Provincia);
                if (objProvincia != null)
                {
                    obra.Provincia_CodigoProvincia = objProvincia.REGIDEN + " [" + objProvincia.REGIACOD + "]";
                    Pais objPais = getInstance().readPais(objProvincia.PAISCOD);
                    if (objPais != null)
                    {
                        obra.Pais_CodigoPais = objPais.Nombre + " [" + objPais.Codigo + "]";
                    }
                }                
            }
            obra.setUnchanged();
        }

        /// <summary>
        /// Reads the company label and legal currency, then the currency description. The currency
        /// is read even when the company lookup fails, using whatever CodigoMonedaEmpresa already
        /// held.
        /// </summary>
        private ObraBCtl ReadExternalObraMoneda(ObraBCtl obra)
        {
            if (obra.Empresa != null)
            {
                EmpresaBCtl objEmpresa = getInstance().readEmpresaBCtlBase(obra.Empresa);
                if (objEmpresa != null)
                {
                    obra.DescripcionEmpresa_CodigoEmpresa = objEmpresa.Denominacion + "[" + objEmpresa.EmpCodM + "]";
                    obra.CodigoMonedaEmpresa = objEmpresa.MonedaLegal;
                }
                Moneda objMoneda = getInstance().readMoneda(obra.CodigoMonedaEmpresa);
                if (objMoneda != null)
                {
                    obra.DescripcionMoneda_CodigoMoneda = objMoneda.Descripcion + "[" + obra.CodigoMonedaEmpresa + "]";
                    obra.DescripcionMonedaEmpresa = objMoneda.Descripcion;
                }
                
            }
            obra.setUnchanged();
            return obra;
        }

        /// <summary>
        /// Counts by running the full search with begin and end of -1 and taking the size of the
        /// result. Every matching obra is therefore loaded and filled with its budgets and labels
        /// just to be counted.
        /// </summary>
        public int countProyectosByFiltrosAndEstado(String codPais, String codProvincia, String poblacion, String sCodPostal, String sCliente, String sEmpresa, String sEstado, String sUsuario)
        {
            try
            {
                BusinessContainer<ObraBCtl> Container = new BusinessContainer<ObraBCtl>();
                Container = this.readProyectosByFiltrosAndPagination(codPais, codProvincia, poblacion, sCodPostal, sCliente, sEmpresa, sEstado, sUsuario, -1, -1);
                return Container.Count;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal in the code lists
        /// built below; for example, O'Neil becomes O''Neil. Null is returned as null.
        /// </summary>
        private static String escaparComillasSql(String valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Builds three quoted, comma-separated lists: companies or permitted codes in aux1,
        /// clients in aux2 and postal code ids in aux3. For example, two matching clients 12 and 40
        /// give '12', '40'. The flag aux turns false when a supplied filter matches no rows, and
        /// the result is then empty without querying obras. An empty filter leaves its list empty,
        /// except for aux1.
        /// </summary>
        public BusinessContainer<ObraBCtl> readProyectosByFiltrosAndPagination(String sPais, String sProvincia, String sPoblacion, String sCodPostal, String sCliente, String sEmpresa, String sEstado, String sUsuario, Int32 begin, Int32 end)
        {
            try
            {
                EmpresasDataBaseContainer objEmpresaContainer = new EmpresasDataBaseContainer(dataBaseAccess);
                TeCliDataBaseContainer objTerceroContainer = new TeCliDataBaseContainer(dataBaseAccess);
                CPostaleDataBaseContainer objCPostalContainer = new CPostaleDataBaseContainer(dataBaseAccess);
                Boolean aux = true;

                // Codes from the user's permission rows, read by the user description passed in.
                UserSg4DataBaseContainer objUsuariosContainer = new UserSg4DataBaseContainer(dataBaseAccess);
                objUsuariosContainer.readByDesc(sUsuario, String.Empty, 0);
                List<String> obraCodigosPermitidos = new List<string>();
                foreach (UserSg4DataBase objUserSg4 in objUsuariosContainer)
                {
                    obraCodigosPermitidos.Add(objUserSg4.getUsObraCod());
                }

                String aux1 = String.Empty;
                // With a company filter, the matching companies' EMIBCOD values form aux1. If the
                // user has permission rows, only companies whose EMIBCOD is in that list are kept.
                // For example, companies E1 and E2 with permitted list [E2] give 'E2'. Companies
                // that match but are all excluded leave aux1 empty while aux stays true.
                if (!sEmpresa.Equals(String.Empty))
                {
                    objEmpresaContainer.readByFilter(sEmpresa, sEmpresa);
                    if (objEmpresaContainer.Count > 0)
                    {
                        foreach (EmpresasDataBase empresa in objEmpresaContainer)
                        {
                            if (obraCodigosPermitidos.Count > 0)
                            {
                                if(obraCodigosPermitidos.Contains(empresa.getEMIBCOD())){
                                    if (aux1.Equals(String.Empty))
                                    {
                                        aux1 = "'" + escaparComillasSql(empresa.getEMIBCOD()) + "'";
                                    }
                                    else
                                    {
                                        aux1 = aux1 + ", '" + escaparComillasSql(empresa.getEMIBCOD()) + "'";
                                    }
                                }
                            }
                            else
                            {
                                if (aux1.Equals(String.Empty))
                                {
                                    aux1 = "'" + escaparComillasSql(empresa.getEMIBCOD()) + "'";
                                }
                                else
                                {
                                    aux1 = aux1 + ", '" + escaparComillasSql(empresa.getEMIBCOD()) + "'";
                                }
                            }
                        }
                    }
                    else
                    {
                        aux = false;
                    }
                }
                else
                {
                    // Without a company filter, aux1 becomes the list of permitted codes. It is
                    // empty if the user has no permission rows.
                    foreach (String codObra in obraCodigosPermitidos)
                    {
                        if (aux1 == String.Empty)
                        {
                            aux1 = "'" + escaparComillasSql(codObra) + "'";
                        }
                        else
                        {
                            aux1 = aux1 + ", '" + escaparComillasSql(codObra) + "'";
                        }
                    }
                }

                String aux2 = String.Empty;
                if (!sCliente.Equals(String.Empty))
                {
                    objTerceroContainer.readByFilter(sCliente, sCliente);
                    if (objTerceroContainer.Count > 0)
                    {
                        foreach (TeCliDataBase terceroContainer in objTerceroContainer)
                        {
                            if (aux2.Equals(String.Empty))
                            {
                                // Client codes come from getcltCod as text, each one quoted.
                                aux2 = "'" + escaparComillasSql(terceroContainer.getcltCod().ToString()) + "'";
                            }
                            else
                            {
                                aux2 = aux2 + ", '" + escaparComillasSql(terceroContainer.getcltCod().ToString()) + "'";
                            }
                        }
                    }
                    else
                    {
                        aux = false;
                    }
                }

                String aux3 = String.Empty;
                // The location query runs when any of the four location filters is non-empty. The
                // first element of each returned row is taken as the postal code id.
                if (!sCodPostal.Equals(String.Empty) || !sPoblacion.Equals(String.Empty) || !sProvincia.Equals(String.Empty) || !sPais.Equals(String.Empty))
                {
                    List<String[]> idCodPostal = objCPostalContainer.readByFilter(sCodPostal, sPoblacion, sProvincia, sPais);
                    if (idCodPostal.Count > 0)
                    {
                        foreach (String[] idCp in idCodPostal)
                        {
                            if (aux3.Equals(String.Empty))
                            {
                                aux3 = "'" + escaparComillasSql(idCp[0].ToString()) + "'";
                            }
                            else
                            {
                                aux3 = aux3 + ", '" + escaparComillasSql(idCp[0].ToString()) + "'";
                            }
                        }
                    }
                    else
                    {
                        aux = false;
                    }
                }

                BusinessContainer<ObraBCtl> result = new BusinessContainer<ObraBCtl>();
                // Reached with aux still true only when every supplied filter found at least one
                // row.
                if (aux == true)
                {
                    ObrasDataBaseContainer Container = new Persistence.PresupuestosObra.Obras.ObrasDataBaseContainer(dataBaseAccess);
                    // The lists are passed in the order postal codes, clients, companies, followed
                    // by state, user and page bounds.
                    Container.readByFilterInformeProyectos(aux3, aux2, aux1, sEstado, sUsuario, begin, end);
                    foreach (ObrasDataBase objDataBaseObra in Container)
                    {
                        ObraBCtl objObra = (ObraBCtl)objectBaseDataBaseToObjectBCtl(objDataBaseObra);
                        objObra.Presupuestos = getInstance().readPresupuestosByObra(objObra.Codigo);
                        // Uses the plain Presupuestos collection, not PresupuestosBCtl. No totals
                        // or edit flags are computed here: only PresupCod and the cost and sale
                        // labels. The last flagged budget of each kind wins.
                        foreach (Presupuesto presupuesto in objObra.Presupuestos)
                        {
                            if (presupuesto.ObrTPreCos)
                            {
                                objObra.PresupCod = presupuesto.TPreCod;
                                TipoPresupuesto objTipoPresupuesto = getInstance().readTipoPresupuesto(presupuesto.TPreCod);
                                if (objTipoPresupuesto != null)
                                {
                                    objObra.PresupuestoACosto = objTipoPresupuesto.Descripcion + " [" + presupuesto.TPreCod + "]";
                                }
                            }

                            if (presupuesto.ObrTPreCer)
                            {
                                TipoPresupuesto objTipoPresupuesto = getInstance().readTipoPresupuesto(presupuesto.TPreCod);
                                if (objTipoPresupuesto != null)
                                {
                                    objObra.PresupuestoAVenta = objTipoPresupuesto.Descripcion + " [" + presupuesto.TPreCod + "]";
                                }
                            }
                        }

                        // PresupCod is set only if a cost-flagged budget exists. Otherwise the
                        // measurement lookup uses whatever value the converted obra already had.
                        MedicionProduccion objMedicionProduccion = getInstance().getUltimaMedicionProduccion(objObra.Codigo, objObra.PresupCod);
                        if (objMedicionProduccion != null)
                        {
                            objObra.UltimaMedicionProduccion = objMedicionProduccion.Fecha;
                        }
                        // Fills the company, currency, client and location labels before the obra
                        // is added to the result.
                        this.ReadExternalAttributes(objObra);
                        result.Add(objObra);
                    }
                }
                return result;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Collects active obras for each company in the order given, using objDateTimeFin as the
        /// reference date. The result can hold repeats if the same company appears twice in the
        /// list.
        /// </summary>
        public BusinessContainer<ObraBCtl> readObraBCtlByActivaEmpresas(String Usuario, BusinessContainer<EmpresaBCtl> empresas, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {
            try
            {
                BusinessContainer<ObraBCtl> obras = new BusinessContainer<ObraBCtl>();
                ObrasDataBaseContainer obrasCont = new ObrasDataBaseContainer(dataBaseAccess);
                foreach (EmpresaBCtl emp in empresas)
                {
                    obrasCont.readByEmpresaAndEstado(emp.CodEmpresa, "Activas", Usuario, objDateTimeFin);
                    foreach (ObrasDataBase objDataBaseObra in obrasCont)
                    {
                        obras.Add(this.objectBaseDataBaseToObjectBCtl(objDataBaseObra));
                    }
                    // One container is reused for every company; clearing it empties it before the
                    // next company's read.
                    obrasCont.Clear();
                }
                
                return obras;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        public BusinessContainer<ObraBCtl> readObraBCtlByAbiertaEmpresas(String Usuario, BusinessContainer<EmpresaBCtl> empresas)
        {
            try
            {
                BusinessContainer<ObraBCtl> obras = new BusinessContainer<ObraBCtl>();
                ObrasDataBaseContainer obrasCont = new ObrasDataBaseContainer(dataBaseAccess);
                foreach (EmpresaBCtl emp in empresas)
                {
                    // Open obras are read with the current time as the reference date. Like the
                    // other readers, the shared container is cleared after each company.
                    obrasCont.readByEmpresaAndEstado(emp.CodEmpresa, "Abiertas", Usuario, DateTime.Now);
                    foreach (ObrasDataBase objDataBaseObra in obrasCont)
                    {
                        obras.Add(this.objectBaseDataBaseToObjectBCtl(objDataBaseObra));
                    }
                    obrasCont.Clear();
                }
               
                return obras;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        public BusinessContainer<ObraBCtl> readObraBCtlByCerradaEmpresas(String Usuario, BusinessContainer<EmpresaBCtl> empresas)
        {
            try
            {
                BusinessContainer<ObraBCtl> obras = new BusinessContainer<ObraBCtl>();
                ObrasDataBaseContainer obrasCont = new ObrasDataBaseContainer(dataBaseAccess);
                foreach (EmpresaBCtl emp in empresas)
                {
                    // Closed obras use the same per-company loop, with the current time as the
                    // reference date.
                    obrasCont.readByEmpresaAndEstado(emp.CodEmpresa, "Cerradas", Usuario, DateTime.Now);
                    foreach (ObrasDataBase objDataBaseObra in obrasCont)
                    {
                        obras.Add(this.objectBaseDataBaseToObjectBCtl(objDataBaseObra));
                    }
                    obrasCont.Clear();
                }
                
                return obras;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        #endregion
    }
}
