/*
 * Maps company rows between the EmpresasDataBase persistence object and two business shapes.
 * EmpresaOrathor carries the accounting configuration columns. EmpresaBCtl carries four short
 * columns plus looked-up names, a currency description and child collections of delegations,
 * series, files and images. Both shapes share one common column block, copied by
 * readCommonAttributesFromObjectDataBase and writeCommonAttributesToObjectDataBase. Writes and
 * updates validate, open a transaction through getInstance(), persist the company row and then its
 * children, and commit before resetting states to Unchanged. When an exception escapes they roll
 * back and rethrow it as OrathorException, while the process methods turn failures into
 * BusinessResult or BusinessReadResult objects with translated messages.
 */
using System;
using System.Collections.Generic;

using VelvoRia.Persistence;
using VelvoRia.Core;
using VelvoRia.Core.Instances;
using VelvoRia.Core.Util;
using VelvoRia.Persistence.Access;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;
using VelvoRia.Persistence.Comunes;
using VelvoRia.Persistence.Seguridad;

namespace VelvoRia.Core.Comunes
{
    /// <summary>
    /// Controlador del área de comunes de tipo Empresas
    /// </summary>
    internal class EmpresaController : BaseController
    {
        /// <summary>
        /// Constructor parametrizado
        /// </summary>
        /// <param name="dataBaseAccess"></param>
        /// <param name="commonAtributes"></param>
        public EmpresaController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes) { }

        /// <summary>
        /// Método usado por el transmisor
        /// </summary>
        /// <param name="codEmpresa"></param>
        /// <returns></returns>
        public Empresa readEmpresa(String codEmpresa)
        {
            // The row is looked up by EMIBCOD in a fresh persistence object. There is no try/catch
            // here, so a PersistenceException raised by read() reaches the caller as it is,
            // without being wrapped in an OrathorException.
            EmpresasDataBase objEmpresaBase = new EmpresasDataBase(dataBaseAccess);
            objEmpresaBase.setEMIBCOD(codEmpresa);

            if (objEmpresaBase.read() != true)
            {
                // A false read means there is no company with this code. The caller gets null, not
                // an exception, and must check for it before using the result.
                return null;
            }

            EmpresaBCtl objEmpresa = new EmpresaBCtl(); 
            // Only the common block plus EMPFP, EMPWWW, EMPCODM and ACTIVO are mapped on this
            // path. No delegations, series, files, images, country or town names are assigned
            // here.
            objEmpresa = this.objectDataBaseToObjectBCtl(objEmpresaBase);

            // The currency description is found through the MonedaLegal code. When no currency row
            // matches, MonedaDesc is simply not assigned and no error is raised.
            GMonedasDataBase monBase = new GMonedasDataBase(dataBaseAccess);
            monBase.setMonCod(objEmpresa.MonedaLegal);
            if (monBase.read() == true)
                objEmpresa.MonedaDesc = monBase.getMonDes();

            // Called after every assignment, including the derived MonedaDesc, so no later line in
            // this method changes the state it sets before the object is returned.
            objEmpresa.setUnchanged();

            return objEmpresa;
        }

        /// <summary>
        /// Método usado por el agente financiero
        /// </summary>
        /// <returns></returns>
        public EmpresaOrathor createEmpresaOrathor()
        {
            // A fresh company for the Renrerix side. writeEmpresaOrathor expects its Delegaciones
            // and Series to be non-null.
            return new EmpresaOrathor();
        }

        /// <summary>
        /// Método usado por el agente financiero
        /// </summary>
        /// <param name="codEmpresa"></param>
        /// <returns></returns>
        public bool existsEmpresaOrathor(String codEmpresa)
        {
            try
            {
                // existsEmpresa already turns any failure into an OrathorException. That exception
                // then reaches the general catch below and is wrapped once more, with the same
                // message.
                return this.existsEmpresa(codEmpresa);
            }
            catch (PersistenceException pEx)
            {
                throw new OrathorException(pEx.Message, pEx);
            }
            catch (Exception exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
        }

        /// <summary>
        /// Método usado por el agente financiero
        /// </summary>
        /// <param name="codEmpresa"></param>
        /// <returns></returns>
        public String getCifEmpresaOrathor(String codEmpresa)
        {
            // Returns null when no company has this code, and the stored EMIBCIF value otherwise.
            // Errors arrive already wrapped as OrathorException by getCifEmpresa.
            return this.getCifEmpresa(codEmpresa);
        }

        /// <summary>
        /// Método usado por el agente financiero
        /// </summary>
        /// <param name="codEmpresa"></param>
        /// <returns></returns>
        public EmpresaOrathor readEmpresaOrathor(String codEmpresa)
        {
            try
            {
                // A missing row gives null rather than an exception. Callers must check for it
                // before touching Delegaciones or Series.
                EmpresasDataBase empresaDB = new EmpresasDataBase(dataBaseAccess);
                empresaDB.setEMIBCOD(codEmpresa);
                if (empresaDB.read() != true)
                    return null;
                EmpresaOrathor objEmp = new EmpresaOrathor();
                // objectDataBaseToObject fills the common block and every accounting column.
                // Through readCommonAttributesFromObjectDataBase it also sets PersistenceState to
                // Unchanged before the child collections are attached.
                objEmp = this.objectDataBaseToObject(empresaDB);
                // The Renrerix read loads delegations and series but neither files nor images. The
                // last two arguments are the same ones the BCtl reads pass.
                objEmp.Delegaciones = this.getInstance().readDelegacionesByEmpresa(objEmp.CodEmpresa, String.Empty, 0);
                objEmp.Series = this.getInstance().readSeriesByEmpresa(objEmp.CodEmpresa);
                objEmp.setUnchanged();
                return objEmp;
            }
            catch (PersistenceException pEx)
            {
                // Both catches produce an OrathorException with the inner message. They differ
                // only in the type of inner exception kept for diagnosis.
                throw new OrathorException(pEx.Message, pEx);
            }
            catch (Exception exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
        }

        /// <summary>
        /// Método usado por el agente financiero
        /// </summary>
        /// <param name="empresa"></param>
        public void updateEmpresaOrathor(EmpresaOrathor empresa)
        {
            // Precondition: Delegaciones, Series, Archivos and Imagenes must all be non-null,
            // because updateEmpresa enumerates each of them directly. An invalid company leaves
            // this call with nothing written and no exception.
            this.updateEmpresa(empresa);
        }

        /// <summary>
        /// Actualiza únicamente los datos de la empresa, sin objetos dependientes ni transacción.
        /// </summary>
        /// <param name="empresa"></param>
        public void updateEmpresaOrathorDocCP(EmpresaOrathor empresa)
        {
            // Builds the row from the accounting and common columns and issues a single update. No
            // validation runs, and the object's PersistenceState is left as it was. A
            // PersistenceException from update() reaches the caller unwrapped.
            EmpresasDataBase objEmpresaBase = this.objectToObjectDataBase(empresa);
            objEmpresaBase.update();
        }

        /// <summary>
        /// Método usado por el agente financiero
        /// </summary>
        /// <param name="empresa"></param>
        public void writeEmpresaOrathor(EmpresaOrathor empresa)
        {
            // writeEmpresa validates, inserts the company row, and then inserts every delegation
            // and series whatever its state. It does not copy the company code onto the children,
            // and it does not add the user link that writeEmpresaBCtl adds.
            this.writeEmpresa(empresa);
        }

        /// <summary>
        /// Método usado por el agente financiero
        /// </summary>
        /// <param name="empresa"></param>
        public void deleteEmpresaOrathor(EmpresaOrathor empresa)
        {
            // Removes the dependent rows and then the company row inside one transaction, and
            // marks the object deleted only after the commit succeeds.
            this.deleteEmpresa(empresa);
        }

        /// <summary>
        /// Método usado por el agente financiero
        /// </summary>
        /// <param name="empresa"></param>
        /// <param name="bUpdate"></param>
        /// <returns></returns>
        public LockingResult lockEmpresaOrathor(EmpresaOrathor empresa, bool bUpdate)
        {
            // UnSupported is only the starting value. Every path through the try either assigns
            // Success, CheckFailed or Blocked, or throws.
            LockingResult result = LockingResult.UnSupported;
            try
            {
                // The transaction opened here stays open when the lock succeeds, because the row
                // lock lives in it. The caller must later commit or roll back through the same
                // getInstance().
                this.getInstance().beginTransaction();

                // The row handed to Lock() is built only from the in-memory object. Nothing is
                // read from the database before the lock attempt.
                EmpresasDataBase empresaDB = this.objectToObjectDataBase(empresa);
                if (empresaDB.Lock() != true)
                {
                    this.getInstance().rollbackTransaction();
                    // The existence check tells the two failures apart. If no row has this code
                    // the result is CheckFailed; if the row exists but could not be locked the
                    // result is Blocked. Example: trying to lock code "005" after that row was
                    // deleted gives CheckFailed.
                    if (this.existsEmpresaOrathor(empresa.CodEmpresa) != true)
                        result = LockingResult.CheckFailed;
                    else
                        result = LockingResult.Blocked;
                }
                else
                {
                    result = LockingResult.Success;
                }
            }
            catch (PersistenceException pEx)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(pEx.Message, pEx);
            }
            catch (OrathorException oEx)
            {
                // This catch is reached, for example, when existsEmpresaOrathor above throws,
                // since that method rethrows every failure as OrathorException. The rollback runs
                // before the message is inspected.
                this.getInstance().rollbackTransaction();
                //ATENCIÓN: Esta comprobación tiene sentido únicamente porque la tabla GDELEGAC, que puede ocasionar
                // un bloqueo en escritura es ajena a este módulo.
                if (oEx.Message.Contains("ORA-00054") == true)
                    result = LockingResult.Blocked;
                else
                    throw new OrathorException(oEx.Message, oEx);
            }
            catch (Exception exc)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(exc.Message, exc);
            }

            // Returned only on the paths that do not throw: Success with the transaction still
            // open, or CheckFailed and Blocked after a rollback.
            return result;
        }

        /// <summary>
        /// Método usado por el agente financiero
        /// </summary>
        /// <param name="searchText"></param>
        /// <param name="rows"></param>
        /// <returns></returns>
        public BusinessContainer<EmpresaOrathor> readEmpresaOrathor(String searchText, int rows)
        {
            try
            {
                EmpresasDataBaseContainer efBaseContainer = new EmpresasDataBaseContainer(dataBaseAccess);
                // searchText and rows are passed straight to readByDesc. Each match is mapped to
                // the accounting shape only, and no delegations or series are loaded, unlike the
                // read by code above.
                efBaseContainer.readByDesc(searchText, rows);

                BusinessContainer<EmpresaOrathor> eContainer = new BusinessContainer<EmpresaOrathor>();
                // The container is walked with a non-generic IEnumerator, so every element is cast
                // to EmpresasDataBase. A cast failure ends in the general catch as an
                // OrathorException.
                System.Collections.IEnumerator efDataBaseEnum = efBaseContainer.GetEnumerator();
                while (efDataBaseEnum.MoveNext() == true)
                {
                    EmpresasDataBase objEmpBase = (EmpresasDataBase)efDataBaseEnum.Current;
                    EmpresaOrathor empresa = this.objectDataBaseToObject(objEmpBase);
                    eContainer.Add(empresa);
                }
                return eContainer;
            }
            catch (PersistenceException pEx)
            {
                throw new OrathorException(pEx.Message, pEx);
            }
            catch (Exception exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
        }

        /// <summary>
        /// Método usado por el agente financiero
        /// </summary>
        /// <param name="empresasDataBase"></param>
        /// <returns></returns>
        private EmpresaOrathor objectDataBaseToObject(EmpresasDataBase empresasDataBase)
        {
            // The common attributes are copied first, which also sets PersistenceState to
            // Unchanged. Every following line copies one accounting column, and
            // objectToObjectDataBase(EmpresaOrathor) mirrors them, so a column added to one mapper
            // has to be added to the other as well.
            EmpresaOrathor objBaseEmpresa = new EmpresaOrathor();
            this.readCommonAttributesFromObjectDataBase(objBaseEmpresa, empresasDataBase);

            objBaseEmpresa.NroOrdenFactSoportadas = empresasDataBase.getEMN_ORD();
            objBaseEmpresa.ContCarteraCobros = empresasDataBase.getEMCONCC();
            objBaseEmpresa.CtaEntregaACuentas = empresasDataBase.getCVENTCUE();
            objBaseEmpresa.CtaClienteSdoPteDe = empresasDataBase.getCVCSPD();
            objBaseEmpresa.CtaCompromisosVtas = empresasDataBase.getCVCOMVTAS();
            objBaseEmpresa.CtaIvaPteDevengo = empresasDataBase.getCVIPD();
            objBaseEmpresa.CtaTimbres = empresasDataBase.getCVTIM();
            objBaseEmpresa.CtaVtaPtosLibres = empresasDataBase.getCVPLIB();
            // From here the CV columns come in groups of four: an account property followed by its
            // PRE, PAR and SUB columns, each copied unchanged. The CAL columns further down follow
            // the same pattern.
            objBaseEmpresa.CVPREPLIB = empresasDataBase.getCVPREPLIB();
            objBaseEmpresa.CVPARPLIB = empresasDataBase.getCVPARPLIB();
            objBaseEmpresa.CVSUBPLIB = empresasDataBase.getCVSUBPLIB();
            objBaseEmpresa.CtaVentasPtosVpo = empresasDataBase.getCVPVPO();
            objBaseEmpresa.CVPREPVPO = empresasDataBase.getCVPREPVPO();
            objBaseEmpresa.CVPARPVPO = empresasDataBase.getCVPARPVPO();
            objBaseEmpresa.CVSUBPVPO = empresasDataBase.getCVSUBPVPO();
            objBaseEmpresa.CtaVtasOtroProducto = empresasDataBase.getCVOTRP();
            objBaseEmpresa.CVPREOTRP = empresasDataBase.getCVPREOTRP();
            objBaseEmpresa.CVPAROTRP = empresasDataBase.getCVPAROTRP();
            objBaseEmpresa.CVSUBOTRP = empresasDataBase.getCVSUBOTRP();
            objBaseEmpresa.CtaRegularizacionEx = empresasDataBase.getCVREXIS();
            objBaseEmpresa.CVPREREXIS = empresasDataBase.getCVPREREXIS();
            objBaseEmpresa.CVPARREXIS = empresasDataBase.getCVPARREXIS();
            objBaseEmpresa.CVSUBREXIS = empresasDataBase.getCVSUBREXIS();
            objBaseEmpresa.CtaExistencias = empresasDataBase.getCVEXIS();
            objBaseEmpresa.CtaProvisiones = empresasDataBase.getCVPROV();
            objBaseEmpresa.CtaIngresoProvicion = empresasDataBase.getCVINGPRO();
            objBaseEmpresa.CVPREINGPR = empresasDataBase.getCVPREINGPR();
            objBaseEmpresa.CVPARINGPR = empresasDataBase.getCVPARINGPR();
            objBaseEmpresa.CVSUBINGPR = empresasDataBase.getCVSUBINGPR();
            objBaseEmpresa.CtaTraspasoExiAInm = empresasDataBase.getCVTRAEI();
            objBaseEmpresa.CVPRETRAEI = empresasDataBase.getCVPRETRAEI();
            objBaseEmpresa.CVPARTRAEI = empresasDataBase.getCVPARTRAEI();
            objBaseEmpresa.CVSUBTRAEI = empresasDataBase.getCVSUBTRAEI();
            objBaseEmpresa.CtaTraspasoInmAExi = empresasDataBase.getCVTRAIE();
            objBaseEmpresa.CVPRETRAIE = empresasDataBase.getCVPRETRAIE();
            objBaseEmpresa.CVPARTRAIE = empresasDataBase.getCVPARTRAIE();
            objBaseEmpresa.CVSUBTRAIE = empresasDataBase.getCVSUBTRAIE();
            objBaseEmpresa.CtaIngresosPorInteres = empresasDataBase.getCVINGINT();
            objBaseEmpresa.CVPREINGIN = empresasDataBase.getCVPREINGIN();
            objBaseEmpresa.CVPARINGIN = empresasDataBase.getCVPARINGIN();
            objBaseEmpresa.CVSUBINGIN = empresasDataBase.getCVSUBINGIN();
            // The pairing is crossed here: property CVPREIND takes column CVIND, and
            // ImporteIndemnizacion takes column CVPREIND. objectToObjectDataBase uses the same
            // crossing, so a read followed by a write puts each value back into the column it came
            // from.
            objBaseEmpresa.CVPREIND = empresasDataBase.getCVIND();
            objBaseEmpresa.ImporteIndemnizacion = empresasDataBase.getCVPREIND();
            objBaseEmpresa.CVPARIND = empresasDataBase.getCVPARIND();
            objBaseEmpresa.CVSUBIND = empresasDataBase.getCVSUBIND();
            objBaseEmpresa.CtaAlquilerPtosLibres = empresasDataBase.getCALPTOL();
            objBaseEmpresa.CALPREPTOL = empresasDataBase.getCALPREPTOL();
            objBaseEmpresa.CALPARPTOL = empresasDataBase.getCALPARPTOL();
            objBaseEmpresa.CALSUBPTOL = empresasDataBase.getCALSUBPTOL();
            objBaseEmpresa.CtaAlquilerPtosVop = empresasDataBase.getCALPTOV();
            objBaseEmpresa.CALPREPTOV = empresasDataBase.getCALPREPTOV();
            objBaseEmpresa.CALPARPTOV = empresasDataBase.getCALPARPTOV();
            objBaseEmpresa.CALSUBPTOV = empresasDataBase.getCALSUBPTOV();
            objBaseEmpresa.CtaAlquilerOtrosProducto = empresasDataBase.getCALOTRPROD();
            objBaseEmpresa.CALPreotrprod = empresasDataBase.getCALPREOTRP();
            objBaseEmpresa.CALParotrprod = empresasDataBase.getCALPAROTRP();
            objBaseEmpresa.CALSubotrprod = empresasDataBase.getCALSUBOTRP();
            objBaseEmpresa.CtaSubvencionesInquilinos = empresasDataBase.getCALSUBINQ();
            objBaseEmpresa.CtaImpuestoSinBienesInm = empresasDataBase.getCALIMPBI();
            objBaseEmpresa.CAlPreImpbi = empresasDataBase.getCALPREIMPB();
            objBaseEmpresa.CAlParImpbi = empresasDataBase.getCALPARIMPB();
            objBaseEmpresa.CAlSubImpbi = empresasDataBase.getCALSUBIMPB();
            objBaseEmpresa.CtaGastosComunidad = empresasDataBase.getCALGACO();
            objBaseEmpresa.CAlPreGaCo = empresasDataBase.getCALPREGACO();
            objBaseEmpresa.CAlParGaCo = empresasDataBase.getCALPARGACO();
            objBaseEmpresa.CAlSubGaCo = empresasDataBase.getCALSUBGACO();
            objBaseEmpresa.CtaAlquilerOtrosGastos = empresasDataBase.getCALOTRGAS();
            objBaseEmpresa.CAlPreotrGas = empresasDataBase.getCALPREOTRG();
            objBaseEmpresa.CAlParotrGas = empresasDataBase.getCALPAROTRG();
            objBaseEmpresa.CAlSubotrGas = empresasDataBase.getCALSUBOTRG();
            objBaseEmpresa.CtaAlquilerFianzasLarPl = empresasDataBase.getCALFILAR();
            objBaseEmpresa.CtaAlquilerFianzasCortP = empresasDataBase.getCALFICOR();
            objBaseEmpresa.CtaDescuentoPapel = empresasDataBase.getEMCDTO();
            objBaseEmpresa.GastosCesionEftosCobro = empresasDataBase.getEMCGCES();
            objBaseEmpresa.CtaDiferenciasCartera = empresasDataBase.getEMCDIF();
            objBaseEmpresa.CtaGastosReclamacion = empresasDataBase.getEMCGREC();
            objBaseEmpresa.CtaGastosImpagados = empresasDataBase.getEMCGIMP();
            objBaseEmpresa.CtaIngresosFinancieros = empresasDataBase.getEMCIFIN();
            objBaseEmpresa.CtaPignoracionesDebe = empresasDataBase.getEMCORDEB();
            objBaseEmpresa.CtaPignoracionesHaber = empresasDataBase.getEMCORHAB();
            objBaseEmpresa.Bloqueo = empresasDataBase.getEMBLOQUEO();
            objBaseEmpresa.ProveedoresVarios = empresasDataBase.getEMPROV();
            objBaseEmpresa.VariosClientes = empresasDataBase.getEMCLIV();
            objBaseEmpresa.NumeradorAutomatico = empresasDataBase.getEMIBORDS();
            objBaseEmpresa.ContCarteraPagos = empresasDataBase.getEMCONCP();
            objBaseEmpresa.ContPagareTalon = empresasDataBase.getEMCONPTC();
            objBaseEmpresa.ContTalonPagareCP = empresasDataBase.getEMCONPTCP();
            objBaseEmpresa.ContClientes = empresasDataBase.getEMCONCTCLI();
            objBaseEmpresa.TipoDeclaracionIva = empresasDataBase.getEMTIPDIVA();
            objBaseEmpresa.EmEuro = empresasDataBase.getEMEURO();
            objBaseEmpresa.EmpresaAnulacionPorTrasp = empresasDataBase.getEMIBANUTR();
            objBaseEmpresa.LogotipoCuadrado = empresasDataBase.getEMIBBPM();
            objBaseEmpresa.CtaPortesVentas = empresasDataBase.getEMGCTAPV();
            objBaseEmpresa.ArticuloPortesCompra = empresasDataBase.getEMGARTPCC();
            objBaseEmpresa.DescrArticuloPortes = empresasDataBase.getEMGARTPCD();
            objBaseEmpresa.CtaDtoFinancieroCompras = empresasDataBase.getEMGCTADC();
            objBaseEmpresa.CtaDtoFinancieroVentas = empresasDataBase.getEMGCTADV();
            objBaseEmpresa.TituloDesglose1 = empresasDataBase.getEMGTITY();
            objBaseEmpresa.TituloDesglose2 = empresasDataBase.getEMGTITX();
            objBaseEmpresa.CtGtosFinancieros = empresasDataBase.getEMCGFIN();
            objBaseEmpresa.LogotipoVertical = empresasDataBase.getEMIBVPM();
            objBaseEmpresa.LogotipoHorizontal = empresasDataBase.getEMIBHPM();
            objBaseEmpresa.LogotipoDeCabecera = empresasDataBase.getEMIBOPM();
            objBaseEmpresa.CtaSubvencionesPendientes = empresasDataBase.getCVSUBV();
            objBaseEmpresa.CtaDiferenciasEnNegativo = empresasDataBase.getEMCDDIFN();
            objBaseEmpresa.DCtaIngresosCertTramite = empresasDataBase.getEMDICT();
            objBaseEmpresa.CtaIngresosCertEnTramite = empresasDataBase.getEMCICT();
            objBaseEmpresa.DCtaClientesCertTramite = empresasDataBase.getEMDCCT();
            objBaseEmpresa.CtaClientesCertEnTrámite = empresasDataBase.getEMCCCT();
            objBaseEmpresa.FrasPtesRecibir80Porciento = empresasDataBase.getCVFRPT80();
            objBaseEmpresa.TrabajaConCliExternos = empresasDataBase.getEMCLIEXT();
            objBaseEmpresa.FacturarTodoAlFinal = empresasDataBase.getEMFACFINAL();
            objBaseEmpresa.RenumerarFacturas = empresasDataBase.getEMPREFACT();
            objBaseEmpresa.MacuCod = empresasDataBase.getMACUCOD();
            objBaseEmpresa.ActualizaEjercicio = empresasDataBase.getEMACTEJE();
            // Returned in the Unchanged state set by the common-attribute step, since no later
            // line here touches the state.
            return objBaseEmpresa;
        }

        /// <summary>
        /// Método usado por el agente financiero
        /// </summary>
        /// <param name="objEmpresa"></param>
        /// <returns></returns>
        private EmpresasDataBase objectToObjectDataBase(EmpresaOrathor objEmpresa)
        {
            // Builds a fresh persistence object that is never read from the database. Every
            // accounting column is set from the business object, so the row sent out holds exactly
            // what the object carries.
            EmpresasDataBase empresa = new EmpresasDataBase(dataBaseAccess);
            empresa.setEMN_ORD(objEmpresa.NroOrdenFactSoportadas);
            empresa.setEMCONCC(objEmpresa.ContCarteraCobros);
            empresa.setCVENTCUE(objEmpresa.CtaEntregaACuentas);
            empresa.setCVCSPD(objEmpresa.CtaClienteSdoPteDe);
            empresa.setCVCOMVTAS(objEmpresa.CtaCompromisosVtas);
            empresa.setCVIPD(objEmpresa.CtaIvaPteDevengo);
            empresa.setCVTIM(objEmpresa.CtaTimbres);
            empresa.setCVPLIB(objEmpresa.CtaVtaPtosLibres);
            empresa.setCVPREPLIB(objEmpresa.CVPREPLIB);
            empresa.setCVPARPLIB(objEmpresa.CVPARPLIB);
            empresa.setCVSUBPLIB(objEmpresa.CVSUBPLIB);
            empresa.setCVPVPO(objEmpresa.CtaVentasPtosVpo);
            empresa.setCVPREPVPO(objEmpresa.CVPREPVPO);
            empresa.setCVPARPVPO(objEmpresa.CVPARPVPO);
            empresa.setCVSUBPVPO(objEmpresa.CVSUBPVPO);
            empresa.setCVOTRP(objEmpresa.CtaVtasOtroProducto);
            empresa.setCVPREOTRP(objEmpresa.CVPREOTRP);
            empresa.setCVPAROTRP(objEmpresa.CVPAROTRP);
            empresa.setCVSUBOTRP(objEmpresa.CVSUBOTRP);
            empresa.setCVREXIS(objEmpresa.CtaRegularizacionEx);
            empresa.setCVPREREXIS(objEmpresa.CVPREREXIS);
            empresa.setCVPARREXIS(objEmpresa.CVPARREXIS);
            empresa.setCVSUBREXIS(objEmpresa.CVSUBREXIS);
            empresa.setCVEXIS(objEmpresa.CtaExistencias);
            empresa.setCVPROV(objEmpresa.CtaProvisiones);
            empresa.setCVINGPRO(objEmpresa.CtaIngresoProvicion);
            empresa.setCVPREINGPR(objEmpresa.CVPREINGPR);
            empresa.setCVPARINGPR(objEmpresa.CVPARINGPR);
            empresa.setCVSUBINGPR(objEmpresa.CVSUBINGPR);
            empresa.setCVTRAEI(objEmpresa.CtaTraspasoExiAInm);
            empresa.setCVPRETRAEI(objEmpresa.CVPRETRAEI);
            empresa.setCVPARTRAEI(objEmpresa.CVPARTRAEI);
            empresa.setCVSUBTRAEI(objEmpresa.CVSUBTRAEI);
            empresa.setCVTRAIE(objEmpresa.CtaTraspasoInmAExi);
            empresa.setCVPRETRAIE(objEmpresa.CVPRETRAIE);
            empresa.setCVPARTRAIE(objEmpresa.CVPARTRAIE);
            empresa.setCVSUBTRAIE(objEmpresa.CVSUBTRAIE);
            empresa.setCVINGINT(objEmpresa.CtaIngresosPorInteres);
            empresa.setCVPREINGIN(objEmpresa.CVPREINGIN);
            empresa.setCVPARINGIN(objEmpresa.CVPARINGIN);
            empresa.setCVSUBINGIN(objEmpresa.CVSUBINGIN);
            // Crossed pairing that mirrors objectDataBaseToObject: property CVPREIND goes to
            // column CVIND, and ImporteIndemnizacion goes to column CVPREIND. Keep both mappers in
            // step if either changes.
            empresa.setCVIND(objEmpresa.CVPREIND);
            empresa.setCVPREIND(objEmpresa.ImporteIndemnizacion);
            empresa.setCVPARIND(objEmpresa.CVPARIND);
            empresa.setCVSUBIND(objEmpresa.CVSUBIND);
            empresa.setCALPTOL(objEmpresa.CtaAlquilerPtosLibres);
            empresa.setCALPREPTOL(objEmpresa.CALPREPTOL);
            empresa.setCALPARPTOL(objEmpresa.CALPARPTOL);
            empresa.setCALSUBPTOL(objEmpresa.CALSUBPTOL);
            empresa.setCALPTOV(objEmpresa.CtaAlquilerPtosVop);
            empresa.setCALPREPTOV(objEmpresa.CALPREPTOV);
            empresa.setCALPARPTOV(objEmpresa.CALPARPTOV);
            empresa.setCALSUBPTOV(objEmpresa.CALSUBPTOV);
            empresa.setCALOTRPROD(objEmpresa.CtaAlquilerOtrosProducto);
            empresa.setCALPREOTRP(objEmpresa.CALPreotrprod);
            empresa.setCALPAROTRP(objEmpresa.CALParotrprod);
            empresa.setCALSUBOTRP(objEmpresa.CALSubotrprod);
            empresa.setCALSUBINQ(objEmpresa.CtaSubvencionesInquilinos);
            empresa.setCALIMPBI(objEmpresa.CtaImpuestoSinBienesInm);
            empresa.setCALPREIMPB(objEmpresa.CAlPreImpbi);
            empresa.setCALPARIMPB(objEmpresa.CAlParImpbi);
            empresa.setCALSUBIMPB(objEmpresa.CAlSubImpbi);
            empresa.setCALGACO(objEmpresa.CtaGastosComunidad);
            empresa.setCALPREGACO(objEmpresa.CAlPreGaCo);
            empresa.setCALPARGACO(objEmpresa.CAlParGaCo);
            empresa.setCALSUBGACO(objEmpresa.CAlSubGaCo);
            empresa.setCALOTRGAS(objEmpresa.CtaAlquilerOtrosGastos);
            empresa.setCALPREOTRG(objEmpresa.CAlPreotrGas);
            empresa.setCALPAROTRG(objEmpresa.CAlParotrGas);
            empresa.setCALSUBOTRG(objEmpresa.CAlSubotrGas);
            empresa.setCALFILAR(objEmpresa.CtaAlquilerFianzasLarPl);
            empresa.setCALFICOR(objEmpresa.CtaAlquilerFianzasCortP);
            empresa.setEMCDTO(objEmpresa.CtaDescuentoPapel);
            empresa.setEMCGCES(objEmpresa.GastosCesionEftosCobro);
            empresa.setEMCDIF(objEmpresa.CtaDiferenciasCartera);
            empresa.setEMCGREC(objEmpresa.CtaGastosReclamacion);
            empresa.setEMCGIMP(objEmpresa.CtaGastosImpagados);
            empresa.setEMCIFIN(objEmpresa.CtaIngresosFinancieros);
            empresa.setEMCORDEB(objEmpresa.CtaPignoracionesDebe);
            empresa.setEMCORHAB(objEmpresa.CtaPignoracionesHaber);
            empresa.setEMBLOQUEO(objEmpresa.Bloqueo);
            empresa.setEMPROV(objEmpresa.ProveedoresVarios);
            empresa.setEMCLIV(objEmpresa.VariosClientes);
            empresa.setEMIBORDS(objEmpresa.NumeradorAutomatico);
            empresa.setEMCONCP(objEmpresa.ContCarteraPagos);
            empresa.setEMCONPTC(objEmpresa.ContPagareTalon);
            empresa.setEMCONPTCP(objEmpresa.ContTalonPagareCP);
            empresa.setEMCONCTCLI(objEmpresa.ContClientes);
            empresa.setEMTIPDIVA(objEmpresa.TipoDeclaracionIva);
            empresa.setEMEURO(objEmpresa.EmEuro);
            empresa.setEMIBANUTR(objEmpresa.EmpresaAnulacionPorTrasp);
            empresa.setEMIBBPM(objEmpresa.LogotipoCuadrado);
            empresa.setEMGCTAPV(objEmpresa.CtaPortesVentas);
            empresa.setEMGARTPCC(objEmpresa.ArticuloPortesCompra);
            empresa.setEMGARTPCD(objEmpresa.DescrArticuloPortes);
            empresa.setEMGCTADC(objEmpresa.CtaDtoFinancieroCompras);
            empresa.setEMGCTADV(objEmpresa.CtaDtoFinancieroVentas);
            empresa.setEMGTITY(objEmpresa.TituloDesglose1);
            empresa.setEMGTITX(objEmpresa.TituloDesglose2);
            empresa.setEMCGFIN(objEmpresa.CtGtosFinancieros);
            empresa.setEMIBVPM(objEmpresa.LogotipoVertical);
            empresa.setEMIBHPM(objEmpresa.LogotipoHorizontal);
            empresa.setEMIBOPM(objEmpresa.LogotipoDeCabecera);
            empresa.setCVSUBV(objEmpresa.CtaSubvencionesPendientes);
            empresa.setEMCDDIFN(objEmpresa.CtaDiferenciasEnNegativo);
            empresa.setEMDICT(objEmpresa.DCtaIngresosCertTramite);
            empresa.setEMCICT(objEmpresa.CtaIngresosCertEnTramite);
            empresa.setEMDCCT(objEmpresa.DCtaClientesCertTramite);
            empresa.setEMCCCT(objEmpresa.CtaClientesCertEnTrámite);
            empresa.setCVFRPT80(objEmpresa.FrasPtesRecibir80Porciento);
            empresa.setEMCLIEXT(objEmpresa.TrabajaConCliExternos);
            empresa.setEMFACFINAL(objEmpresa.FacturarTodoAlFinal);
            empresa.setEMPREFACT(objEmpresa.RenumerarFacturas);
            empresa.setMACUCOD(objEmpresa.MacuCod);
            empresa.setEMACTEJE(objEmpresa.ActualizaEjercicio);

            //Campos comunes...
            writeCommonAttributesToObjectDataBase(objEmpresa, empresa);

            // The common block, including the key EMIBCOD, is set by the call above after the
            // accounting columns. None of its setters is also used in the accounting list, so the
            // order of the two blocks does not change the row.
            return empresa;
        }

        #region Métodos para el BCtl



        /// <summary>
        /// Método usado por el agente financiero
        /// </summary>
        /// <returns></returns>
        public EmpresaBCtl createEmpresaBCtl()
        {
            // Returns a bare EmpresaBCtl. writeEmpresaBCtl and isValidEmpresa(EmpresaBCtl) check
            // each child collection for null, so this object can be saved without setting
            // Delegaciones or Series.
            return new EmpresaBCtl();
        }

        /// <summary>
        /// Método usado por el Business CaalSe 
        /// </summary>
        /// <param name="codEmpresa"></param>
        /// <returns></returns>
        public bool existsEmpresaBCtl(String codEmpresa)
        {
            try
            {
                return this.existsEmpresa(codEmpresa);
            }
            catch (PersistenceException pEx)
            {
                throw new OrathorException(pEx.Message, pEx);
            }
            catch (Exception exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
        }

        /// <summary>
        /// Método usado por el Business CaalSe 
        /// </summary>
        /// <param name="empresa"></param>
        /// <returns></returns>
        public int existsEmpresaByCodCif(EmpresaBCtl empresa)
        {
            try
            {
                // Result codes: 0 means neither the code nor the CIF exists, 1 only the code, 2
                // only the CIF, and 3 both. Example: code "003" stored and Cif empty gives 1,
                // because the CIF query is skipped and existsCif stays false.
                int result = 0;
                EmpresasDataBase empresaDB = new EmpresasDataBase(dataBaseAccess);
                empresaDB.setEMIBCOD(empresa.CodEmpresa);
                empresaDB.setEMIBCIF(empresa.Cif);

                bool existsCod = false;
                bool existsCif = false;
                existsCod = empresaDB.exists();
                // A null or empty Cif never counts as a match, so a company without a CIF can only
                // produce 0 or 1.
                if (String.IsNullOrEmpty(empresa.Cif) == false)
                    existsCif = empresaDB.existsCif();

                if (existsCod == true && existsCif == false)
                    result = 1;
                else if (existsCod == false && existsCif == true)
                    result = 2;
                else if (existsCod == true && existsCif == true)
                    result = 3;

                return result;
            }
            catch (PersistenceException pEx)
            {
                throw new OrathorException(pEx.Message, pEx);
            }
            catch (Exception exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
        }

        /// <summary>
        /// Método usado por el agente financiero
        /// </summary>
        /// <returns></returns>
        public bool ExistsIdentificadorFiscalEmpresa(EmpresaBCtl empresa)
        {
            try
            {
                EmpresasDataBase empresaDB = new EmpresasDataBase(dataBaseAccess);
                // Passes both the CIF and the company's own code to the persistence check. True
                // comes straight from that check; any other outcome without an exception returns
                // false.
                if (empresaDB.ExistsIdentificadorFiscalEmpresa(empresa.Cif, empresa.CodEmpresa) == true)
                    return true;
            }
            catch (PersistenceException pEx)
            {
                throw new OrathorException(pEx.Message, pEx);
            }
            catch (Exception exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
            return false;
        }


        /// <summary>
        /// Método usado por el Business CaalSe 
        /// </summary>
        /// <param name="newCode"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public bool existsNewCodeEmpresa(String newCode, String code)
        {
            try
            {
                EmpresasDataBase empresaDB = new EmpresasDataBase(dataBaseAccess);
                // newCode and code are passed as given. isValidEmpresa calls the same persistence
                // check with "0" as the second argument for a new company, and with the company's
                // own code for a modified one.
                if (empresaDB.existsNewCodeEmpresa(newCode, code) == true)
                    return true;
            }
            catch (PersistenceException pEx)
            {
                throw new OrathorException(pEx.Message, pEx);

            }
            catch (Exception exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
            return false;
        }

        /// <summary>
        /// Método usado por el agente financiero
        /// </summary>
        /// <param name="codEmpresa"></param>
        /// <returns></returns>
        public String getCifEmpresaBCtl(String codEmpresa)
        {
            // Same lookup as getCifEmpresaOrathor.
            return this.getCifEmpresa(codEmpresa);
        }
        /// <summary>
        /// Método usado por el Business CaalSe 
        /// </summary>
        /// <param name="searchText"></param>
        /// <returns></returns>
        public int countAllEmpresaBCtl(String searchText)
        {
            try
            {
                // The count is found by loading the whole result of readEmpresaBCtlAllPagination,
                // with -1 for both bounds, and taking its length. Every counted row therefore also
                // runs that method's postal-code and currency reads.
                return this.readEmpresaBCtlAllPagination(searchText, -1, -1).Count;
            }
            catch (PersistenceException pEx)
            {
                throw new OrathorException(pEx.Message, pEx);
            }
            catch (Exception exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
        }

        /// <summary>
        /// Método usado por el Business CaalSe 
        /// </summary>
        /// <param name="searchText"></param>
        /// <param name="usuario"></param>
        /// <param name="estado"></param>
        /// <returns></returns>
        public BusinessReadResult<EmpresaBCtl> processCountEmpresaBCtl(string searchText, string usuario, string estado)
        {
            BusinessReadResult<EmpresaBCtl> result;

            try
            {
                // Any exception, including the OrathorException from countEmpresaBCtl, becomes a
                // failed BusinessReadResult with a translated message. Callers of this method
                // check IsSuccess rather than catching.
                int count = this.countEmpresaBCtl(searchText, usuario, estado);

                result = new BusinessReadResult<EmpresaBCtl>();
                result.Count = count;
                result.IsSuccess = true;
            }
            catch (Exception e)
            {
                // The helper receives the translated message, the user code and the connection
                // string together with the exception, and returns the failed read result that
                // replaces the local one.
                result = BusinessResultHelper<EmpresaBCtl>.GetBusinessReadResult(this.commonAttributes.Translator.Translate("Las empresas no pudieron leerse, ocurrió un error interno"),
                   this.commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }

            return result;
        }

        /// <summary>
        /// Método usado por el agente financiero
        /// </summary>
        /// <param name="searchText"></param>
        /// <param name="usuario"></param>
        /// <param name="estado"></param>
        /// <returns></returns>
        public int countEmpresaBCtl(String searchText, String usuario, String estado)
        {
            try
            {
                // The user's company codes come from the rows returned by readByDesc(usuario, "",
                // 0). Each row adds its USEMPCOD, and count receives the list unchanged, without
                // removing duplicates and even when it is empty.
                UserSg1DataBaseContainer ugp1Container = new UserSg1DataBaseContainer(dataBaseAccess);
                ugp1Container.readByDesc(usuario, String.Empty, 0);

                List<String> lstEmpresas = new List<string>();
                foreach (UserSg1DataBase u1 in ugp1Container)
                {
                    lstEmpresas.Add(u1.getUSEMPCOD());
                }

                EmpresasDataBase empresaDB = new EmpresasDataBase(dataBaseAccess);

                return empresaDB.count(searchText, lstEmpresas, estado);
            }
            catch (PersistenceException pEx)
            {
                throw new OrathorException(pEx.Message, pEx);
            }
            catch (Exception exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
        }
        /// <summary>
        /// Método usado por el Business CaalSe
        /// </summary>
        /// <param name="companyCode"></param>
        /// <returns></returns>
        public BusinessReadResult<EmpresaBCtl> processReadEmpresaBCtl(string companyCode)
        {
            BusinessReadResult<EmpresaBCtl> result;

            try
            {
                // A missing company is not treated as an error. The result object is created, but
                // Count, Objects and IsSuccess are left as the new BusinessReadResult sets them.
                EmpresaBCtl empresa = this.readEmpresaBCtl(companyCode);

                result = new BusinessReadResult<EmpresaBCtl>();
                if (empresa != null)
                {
                    result.Count = 1;
                    result.Objects.Add(empresa);
                    result.IsSuccess = true;
                }
            }
            catch (Exception e)
            {
                // A failure anywhere in the full read, including the lookups and child reads, ends
                // here as a failed read result with its own translated message.
                result = BusinessResultHelper<EmpresaBCtl>.GetBusinessReadResult(this.commonAttributes.Translator.Translate("La empresa no pudo leerse, ocurrió un error interno"),
                   this.commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }

            return result;
        }

        /// <summary>
        /// Método usado por el Business CaalSe
        /// </summary>
        /// <param name="codEmpresa"></param>
        /// <returns></returns>
        public EmpresaBCtl readEmpresaBCtl(String codEmpresa)
        {
            // Two steps. readEmpresaBCtlBase maps the row and decides IsEmpresaAsociada, then
            // setCamposAdicionalesEmpresaBCtl adds names and all four child collections.
            // setUnchanged comes last because the second step does not call it.
            EmpresaBCtl empresa = readEmpresaBCtlBase(codEmpresa);

            if (empresa != null)
            {
                this.setCamposAdicionalesEmpresaBCtl(empresa);
                empresa.setUnchanged();
            }

            return empresa;
        }

        /// <summary>
        /// Método usado por el Business CaalSe
        /// </summary>
        /// <param name="newCodEmpresa"></param>
        /// <returns></returns>
        public EmpresaBCtl readEmpresaBCtlByNewCode(String newCodEmpresa)
        {
            // Same two steps as readEmpresaBCtl, but the row is found through EMPCODM instead of
            // EMIBCOD. Returns null when no row has that new code.
            EmpresaBCtl empresa = readEmpresaBCtlBaseNewCode(newCodEmpresa);

            if (empresa != null)
            {
                this.setCamposAdicionalesEmpresaBCtl(empresa);
                empresa.setUnchanged();
            }

            return empresa;
        }

        /// <summary>
        /// Lee una empresa con la imagen del archivo por defecto cargado en sus atributos
        /// </summary>
        /// <param name="codEmpresa"></param>
        /// <returns></returns>
        public EmpresaBCtl ReadEmpresaBCtlConImagenPorDefecto(String codEmpresa)
        {
            // Adds one read on top of readEmpresaBCtl: the file marked as the company's default
            // image. When there is none, ImagenPorDefecto is simply not assigned.
            EmpresaBCtl empresa = readEmpresaBCtlBase(codEmpresa);

            if (empresa != null)
            {
                setCamposAdicionalesEmpresaBCtl(empresa);

                ArchivoEmpresa archivoEmpresa = ReadImagenEmpresaPorDefecto(codEmpresa);

                if (archivoEmpresa != null)
                {
                    // Only the file content is copied. The other attributes of the default file
                    // stay on the ArchivoEmpresa, which is not kept.
                    empresa.ImagenPorDefecto = archivoEmpresa.Archivo;
                }

                empresa.setUnchanged();
            }

            return empresa;
        }


        /// <summary>
        /// Método usado por el Business CaalSe
        /// </summary>
        /// <param name="codEmpresa"></param>
        /// <returns></returns>
        public EmpresaBCtl readEmpresaBCtlBase(String codEmpresa)
        {

            // There is no try/catch here, so a PersistenceException from read() reaches the caller
            // unwrapped. A false read means there is no company with this code and yields null.
            EmpresasDataBase empresasDataBase = new EmpresasDataBase(dataBaseAccess);
            empresasDataBase.setEMIBCOD(codEmpresa);
            if (empresasDataBase.read() == false)
            {
                return null;
            }
            return setEmpresaBaseToEmpresaBCtl(empresasDataBase);
        }

        /// <summary>
        /// Método usado por el Business CaalSe
        /// </summary>
        /// <param name="newCodEmpresa"></param>
        /// <returns></returns>
        public EmpresaBCtl readEmpresaBCtlBaseNewCode(String newCodEmpresa)
        {

            EmpresasDataBase empresasDataBase = new EmpresasDataBase(dataBaseAccess);
            // The key is EMPCODM, the value held in EmpCodM. writeEmpresaBCtl's caller and
            // updateEmpresaBCtl fill it with CodEmpresa when it is empty, so companies saved
            // through them have one.
            empresasDataBase.setEMPCODM(newCodEmpresa);
            if (empresasDataBase.readByNewCode() == false)
            {
                return null;
            }

            return setEmpresaBaseToEmpresaBCtl(empresasDataBase);
        }

        private EmpresaBCtl setEmpresaBaseToEmpresaBCtl(EmpresasDataBase empresasDataBase)
        {
            EmpresaBCtl empresa = new EmpresaBCtl();
            // Shared by both base readers. The conversions below compare with exactly one space
            // and apply to these five fields only; other fields keep a single-space value.
            empresa = this.objectDataBaseToObjectBCtl(empresasDataBase);

            //Esto es para controlar los campos vacios (campo con un espacio en blanco)
            empresa.PaisDeEmpresa = empresa.PaisDeEmpresa != " " ? empresa.PaisDeEmpresa : null;
            // Example: MonedaLegal stored as " " becomes null, so the currency read in
            // setCamposAdicionalesEmpresaBCtl is asked with a null code. A value of "" or two
            // spaces is left as it is, because the comparison is exact.
            empresa.MonedaLegal = empresa.MonedaLegal != " " ? empresa.MonedaLegal : null;
            empresa.IvaNormal = empresa.IvaNormal != " " ? empresa.IvaNormal : null;
            empresa.IvaReducido = empresa.IvaReducido != " " ? empresa.IvaReducido : null;
            empresa.EmpFp = empresa.EmpFp != " " ? empresa.EmpFp : null;

            // The persistence object decides first whether the company counts as associated.
            // Warehouse information is consulted only when it answers no.
            empresa.IsEmpresaAsociada = empresasDataBase.isEmpresaAsociada();
            if (empresa.IsEmpresaAsociada == false)
            {
                // Only Count is inspected. Example: a count of 2 warehouse rows for this company
                // under "almacen_todos" sets IsEmpresaAsociada to true, while 0 keeps it false.
                BusinessReadResult<VelvoRia.Core.Almacenes.Almacenes.AlmacenInfo> almacenInfo = getInstance().processCountAlmacenInfoByFilters(String.Empty, true, empresa.CodEmpresa,
                                                                        "almacen_todos", String.Empty);
                empresa.IsEmpresaAsociada = almacenInfo.Count > 0;
            }

            // Called after the derived value and the blank-to-null assignments, so whatever state
            // those assignments produced is replaced before the object is returned.
            empresa.setUnchanged();

            return empresa;
        }

        private void setCamposAdicionalesEmpresaBCtl(EmpresaBCtl empresa)
        {
            // Fills display names and child collections but never calls setUnchanged itself. Every
            // caller must do that afterwards, as readEmpresaBCtl and the default-image variant do.
            PaisDataBase paisBase = new PaisDataBase(dataBaseAccess);
            paisBase.setPaisCod(empresa.PaisDeEmpresa);
            // NomPaisEmpresa is set only when the country code reads a row. A null PaisDeEmpresa
            // left by the blank-to-null mapping is passed to the lookup as it is.
            if (paisBase.read() == true)
            {
                empresa.NomPaisEmpresa = paisBase.getPaisNom();
            }

            CPostaleDataBase postaleBbase = new CPostaleDataBase(dataBaseAccess);
            postaleBbase.setCPOSCOD(empresa.CodPostal);
            if (postaleBbase.read() == true)
            {
                empresa.NomPoblacionEmpresa = postaleBbase.getCPOSPOB();
            }
            else
            {
                // Set to one space, not null, when no postal code row matches. The country name
                // above has no such fallback and simply stays unassigned.
                empresa.NomPoblacionEmpresa = " ";
            }

            GMonedasDataBase monBase = new GMonedasDataBase(dataBaseAccess);
            monBase.setMonCod(empresa.MonedaLegal);
            if (monBase.read() == true)
                empresa.MonedaDesc = monBase.getMonDes();

            // Each full read costs four more container reads. The type strings "Imagen" and
            // "Otros" split the files into Imagenes and Archivos, and updateEmpresaBCtl persists
            // exactly these two lists.
            empresa.Delegaciones = this.getInstance().readDelegacionesByEmpresa(empresa.CodEmpresa, String.Empty, 0);
            empresa.Series = this.getInstance().readSeriesByEmpresa(empresa.CodEmpresa);
            empresa.Imagenes = this.getInstance().ReadEmpresaArchivoByCodigoAndTipo(empresa.CodEmpresa, "Imagen");
            empresa.Archivos = this.getInstance().ReadEmpresaArchivoByCodigoAndTipo(empresa.CodEmpresa, "Otros");

        }

        /// <summary>
        /// Método usado por el Business CaalSe
        /// </summary>
        /// <param name="searchText"></param>
        /// <param name="rows"></param>
        /// <returns></returns>
        public String[][] readEmpresaBCtlDataByFilter(String searchText, int rows)
        {
            try
            {
                EmpresasDataBaseContainer efBaseContainer = new EmpresasDataBaseContainer(dataBaseAccess);
                // Returns the rows as a jagged string array taken straight from the persistence
                // container. No business objects are built, so no states, lookups or children are
                // involved.
                String[][] eCustomData = efBaseContainer.readByFilterCustomData(searchText, rows);
                return eCustomData;
            }
            catch (PersistenceException pEx)
            {
                throw new OrathorException(pEx.Message, pEx);
            }
            catch (Exception exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
        }

        /// <summary>
        /// Método usado por el Business CaalSe
        /// </summary>
        /// <param name="empresa"></param>
        /// <returns></returns>
        public BusinessResult processSaveEmpresaBCtl(EmpresaBCtl empresa)
        {
            try
            {
                // The existence of CodEmpresa picks the branch: a stored code goes to update, and
                // any code with no row goes to write. The write path ignores that code and assigns
                // the next one from getNextCod.
                if (this.existsEmpresaBCtl(empresa.CodEmpresa) == true)
                {
                    return this.processUpdateEmpresaBCtl(empresa);
                }
                else
                {
                    return this.processWriteEmpresaBCtl(empresa);
                }
            }
            catch (Exception e)
            {
                // Both process methods build their own failure results, so only exceptions raised
                // outside them, chiefly from the existence check, reach this catch.
                return BusinessResultHelper<EmpresaBCtl>.GetBusinessResult(new List<FieldValuePair> { new FieldValuePair { Name = "CompanyCode", Value = empresa.CodEmpresa } },
                                                            this.commonAttributes.Translator.Translate("CompanyCode") + ": " + this.commonAttributes.Translator.Translate("No se pudo actualizar, ocurrió un error interno"),
                                                            this.commonAttributes.UserCode, dataBaseAccess.ConnectionString, this.commonAttributes.Translator, e);
            }
        }

        /// <summary>
        /// Método usado por el Business CaalSe
        /// </summary>
        /// <param name="empresa"></param>
        /// <returns></returns>
        public BusinessResult processUpdateEmpresaBCtl(EmpresaBCtl empresa)
        {
            BusinessResult result;

            try
            {
                result = new BusinessResult();
                // Other receives the instance returned by updateEmpresaBCtl, which is the same
                // object that was passed in.
                result.Other = this.updateEmpresaBCtl(empresa);
                result.PrimaryKey.Add(new FieldValuePair { Name = "CompanyCode", Value = empresa.CodEmpresa });
                result.IsSuccess = true;
            }
            catch (InvalidObjectException ive)
            {
                // Validation failures that surface as InvalidObjectException get the "not valid"
                // message, and any other exception gets the generic update-failure message. Both
                // carry CompanyCode as the key.
                result = BusinessResultHelper<EmpresaBCtl>.GetBusinessResult(new List<FieldValuePair> { new FieldValuePair { Name = "CompanyCode", Value = empresa.CodEmpresa } },
                                                            this.commonAttributes.Translator.Translate("Empresa") + ": " + this.commonAttributes.Translator.Translate("El objeto no es valido"),
                                                            this.commonAttributes.UserCode, dataBaseAccess.ConnectionString, this.commonAttributes.Translator, ive);
            }
            catch (Exception e)
            {
                result = BusinessResultHelper<EmpresaBCtl>.GetBusinessResult(new List<FieldValuePair> { new FieldValuePair { Name = "CompanyCode", Value = empresa.CodEmpresa } },
                                                            this.commonAttributes.Translator.Translate("Empresa") + ": " + this.commonAttributes.Translator.Translate("No se pudo actualizar, ocurrió un error interno"),
                                                            this.commonAttributes.UserCode, dataBaseAccess.ConnectionString, this.commonAttributes.Translator, e);
            }

            return result;
        }

        /// <summary>
        /// Método usado por el Business CaalSe
        /// </summary>
        /// <param name="empresa"></param>
        public EmpresaBCtl updateEmpresaBCtl(EmpresaBCtl empresa)
        {
            // Validation runs before the transaction, so an invalid company causes no database
            // work and no exception. The method returns the object as it is, and its broken rules
            // and external errors describe the failure.
            if (this.isValidEmpresa(empresa) == true)
            {
                try
                {
                    // EmpCodM falls back to CodEmpresa before the row is built, so this method
                    // never writes an empty EMPCODM. Example: CodEmpresa "012" with EmpCodM ""
                    // writes EMPCODM "012".
                    if (String.IsNullOrEmpty(empresa.EmpCodM) == true)
                    {
                        empresa.EmpCodM = empresa.CodEmpresa;
                    }

                    this.getInstance().beginTransaction();
                    EmpresasDataBase empresaDB = null;
                    // Overload resolution on the static type EmpresaBCtl picks the short-column
                    // mapping.
                    empresaDB = this.objectToObjectDataBase(empresa);
                    empresaDB.update();

                    // Children are applied after the company row, according to their
                    // PersistenceState. Unchanged children, and any state not named in a switch,
                    // are skipped.
                    if (empresa.Delegaciones != null)
                    {
                        //Escritura y actualización de objetos dependientes
                        foreach (Delegacion delegacion in empresa.Delegaciones)
                        {
                            switch (delegacion.PersistenceState)
                            {
                                case PersistenceStateEnum.Deleted:
                                    // This path deletes through deleteDelegacion with the whole
                                    // object, while updateEmpresa calls deleteDelegacionInternal
                                    // with the company and delegation codes. Both Deleted and
                                    // DeletedNew are sent to the database.
                                    this.getInstance().deleteDelegacion(delegacion);
                                    break;

                                case PersistenceStateEnum.DeletedNew:
                                    this.getInstance().deleteDelegacion(delegacion);
                                    break;

                                case PersistenceStateEnum.Modified:
                                    this.getInstance().updateDelegacionInternal(delegacion);
                                    break;

                                case PersistenceStateEnum.New:
                                    this.getInstance().writeDelegacionInternal(delegacion);
                                    break;
                            }
                        }
                    }

                    if (empresa.Series != null)
                    {
                        foreach (Serie serie in empresa.Series)
                        {
                            switch (serie.PersistenceState)
                            {
                                case PersistenceStateEnum.Deleted:
                                    // A failing series delete does not abort the company update.
                                    // The exception is swallowed, the series' earlier external
                                    // errors are replaced by a CantFacturas error, and the
                                    // remaining children are still processed before the commit.
                                    try
                                    {
                                        this.getInstance().deleteSerie(serie);
                                    }
                                    catch
                                    {
                                        serie.CleanExternalErrors();
                                        serie.AddExternalError("CantFacturas", "No se pudo borrar, tiene otros objetos asociados");
                                    }
                                    break;

                                case PersistenceStateEnum.DeletedNew:
                                    try
                                    {
                                        this.getInstance().deleteSerie(serie);
                                    }
                                    catch
                                    {
                                        serie.CleanExternalErrors();
                                        serie.AddExternalError("CantFacturas", "No se pudo borrar, tiene otros objetos asociados");
                                    }
                                    break;

                                case PersistenceStateEnum.Modified:
                                    this.getInstance().updateSerieInternal(serie);
                                    break;

                                case PersistenceStateEnum.New:
                                    this.getInstance().writeSerieInternal(serie);
                                    break;
                            }
                        }
                    }


                    // Files and images use the same handlers. updateArchivoEmpresa and
                    // writeArchivoEmpresaBCtl each begin and commit a transaction of their own,
                    // inside the one opened above.
                    if (empresa.Archivos != null)
                    {
                        foreach (ArchivoEmpresa archivoEmpresa in empresa.Archivos)
                        {
                            switch (archivoEmpresa.PersistenceState)
                            {
                                case PersistenceStateEnum.Deleted:
                                    this.getInstance().deleteArchivoEmpresa(archivoEmpresa);
                                    break;

                                case PersistenceStateEnum.DeletedNew:
                                    this.getInstance().deleteArchivoEmpresa(archivoEmpresa);
                                    break;

                                case PersistenceStateEnum.Modified:
                                    this.getInstance().updateArchivoEmpresa(archivoEmpresa);
                                    break;

                                case PersistenceStateEnum.New:
                                    this.getInstance().writeArchivoEmpresaBCtl(archivoEmpresa);
                                    break;
                            }
                        }
                    }

                    if (empresa.Imagenes != null)
                    {
                        foreach (ArchivoEmpresa archivoEmpresa in empresa.Imagenes)
                        {
                            switch (archivoEmpresa.PersistenceState)
                            {
                                case PersistenceStateEnum.Deleted:
                                    this.getInstance().deleteArchivoEmpresa(archivoEmpresa);
                                    break;

                                case PersistenceStateEnum.DeletedNew:
                                    this.getInstance().deleteArchivoEmpresa(archivoEmpresa);
                                    break;

                                case PersistenceStateEnum.Modified:
                                    this.getInstance().updateArchivoEmpresa(archivoEmpresa);
                                    break;

                                case PersistenceStateEnum.New:
                                    this.getInstance().writeArchivoEmpresaBCtl(archivoEmpresa);
                                    break;
                            }
                        }
                    }

                    // The commit comes before any state reset. If a child write throws, the catch
                    // rolls back and every object keeps the state that describes its pending work.
                    this.getInstance().commitTransaction();

                    // Every child is reset to Unchanged, including those marked Deleted or
                    // DeletedNew. Nothing is removed from the collections.
                    empresa.PersistenceState = PersistenceStateEnum.Unchanged;
                    if (empresa.Delegaciones != null)
                    {
                        foreach (Delegacion delegacion in empresa.Delegaciones)
                        {
                            delegacion.PersistenceState = PersistenceStateEnum.Unchanged;
                        }
                    }

                    if (empresa.Series != null)
                    {
                        foreach (Serie serie in empresa.Series)
                        {
                            serie.PersistenceState = PersistenceStateEnum.Unchanged;
                        }
                    }

                    if (empresa.Archivos != null)
                    {
                        foreach (ArchivoEmpresa archivoEmpresa in empresa.Archivos)
                        {
                            archivoEmpresa.PersistenceState = PersistenceStateEnum.Unchanged;
                        }
                    }

                    if (empresa.Imagenes != null)
                    {
                        foreach (ArchivoEmpresa archivoEmpresa in empresa.Imagenes)
                        {
                            archivoEmpresa.PersistenceState = PersistenceStateEnum.Unchanged;
                        }
                    }
                }
                catch (PersistenceException pEx)
                {
                    this.getInstance().rollbackTransaction();

                    // PropagateToUI decides how the OrathorException is treated: true attaches the
                    // message to the Cif field and uses ActionOnCatch.Nothing, while false uses
                    // ThrowException. The exception is thrown in both cases.
                    ActionOnCatch action = pEx.PropagateToUI ? ActionOnCatch.Nothing : ActionOnCatch.ThrowException;
                    if (pEx.PropagateToUI == true)
                        empresa.AddExternalError("Cif", pEx.Message);
                    throw new OrathorException(pEx.Message, pEx, action);
                }
                catch (Exception exc)
                {
                    this.getInstance().rollbackTransaction();
                    // Other failures roll back as well, but they never attach a field error to the
                    // company.
                    throw new OrathorException(exc.Message, exc);
                }
            }
            return empresa;
        }

        /// <summary>
        /// Método usado por el Business CaalSe
        /// </summary>
        /// <param name="empresa"></param>
        /// <returns></returns>
        public BusinessResult processWriteEmpresaBCtl(EmpresaBCtl empresa)
        {
            BusinessResult result;

            try
            {
                result = new BusinessResult();

                EmpresasDataBase empresasBase = new EmpresasDataBase(dataBaseAccess);
                // The new code is getNextCod left-padded with zeros to three characters. Example:
                // 7 becomes "007" and 42 becomes "042", while 1234 stays "1234" because the loop
                // bound 3 - 4 is negative.
                int cod = empresasBase.getNextCod();
                String codEmpresa = cod.ToString();
                for (int i = 0; i < 3 - cod.ToString().Length; i++)
                {
                    codEmpresa = "0" + codEmpresa;
                }

                // Any CodEmpresa set by the caller is overwritten. A save through
                // processSaveEmpresaBCtl of an unknown code therefore creates the company under
                // the generated code.
                empresa.CodEmpresa = codEmpresa;

                // Como está obligado por el diseño de la empresa, primero ponemos el EmpCodM
                // a EmpresaCodM si no tiene ninguno
                if (String.IsNullOrEmpty(empresa.EmpCodM) == true)
                {
                    empresa.EmpCodM = codEmpresa;
                }

                // Other receives the code returned by writeEmpresaBCtl. The key is reported as
                // EmpresaId here, whereas the update and delete results use CompanyCode.
                result.Other = this.writeEmpresaBCtl(empresa);
                result.PrimaryKey.Add(new FieldValuePair { Name = "EmpresaId", Value = empresa.CodEmpresa.ToString() });
                result.IsSuccess = true;
            }
            catch (InvalidObjectException ive)
            {
                // No key list is attached on failure (null), unlike the update path, which reports
                // CompanyCode.
                result = BusinessResultHelper<EmpresaBCtl>.GetBusinessResult(null, this.commonAttributes.Translator.Translate("Empresa") + ": " +
                                                            this.commonAttributes.Translator.Translate("El objeto no es valido"),
                                                            this.commonAttributes.UserCode, dataBaseAccess.ConnectionString, this.commonAttributes.Translator, ive);
            }
            catch (Exception e)
            {
                result = BusinessResultHelper<EmpresaBCtl>.GetBusinessResult(null, this.commonAttributes.Translator.Translate("Empresa") + ": " +
                                                            this.commonAttributes.Translator.Translate("No se pudo guardar, ocurrió un error interno"),
                                                            this.commonAttributes.UserCode, dataBaseAccess.ConnectionString, this.commonAttributes.Translator, e);
            }

            return result;
        }

        /// <summary>
        /// Método usado por el Business CaalSe
        /// </summary>
        /// <param name="empresa"></param>
        /// <returns></returns>
        public String writeEmpresaBCtl(EmpresaBCtl empresa)
        {
            try
            {
                // The transaction opens before validation. An invalid object throws
                // InvalidObjectException further down. That exception reaches the general catch,
                // which rolls back and wraps it in a OrathorException.
                this.getInstance().beginTransaction();
                EmpresasDataBase empresaDB = new EmpresasDataBase(dataBaseAccess);

                // Children receive the generated company code before validation and again just
                // before each insert, so a delegation or series built before the code existed
                // carries it in both steps.
                if (empresa.Delegaciones != null)
                {
                    foreach (Delegacion delegacion in empresa.Delegaciones)
                    {
                        delegacion.CodigoEmpresa = empresa.CodEmpresa; // En realidad esto es menos que una chapuza, pero es la única manera de que el delete funcione
                    }
                }

                if (empresa.Series != null)
                {
                    foreach (Serie serie in empresa.Series)
                    {
                        serie.CodEmpresa = empresa.CodEmpresa; // En realidad esto es menos que una chapuza, pero es la única manera de que el delete funcione
                    }
                }

                // Validation runs with the children already holding the new company code.
                if (this.isValidEmpresa(empresa) == true)
                {
                    empresaDB = this.objectToObjectDataBase(empresa);
                    // The company row is inserted through the short-column mapping, and then every
                    // delegation and series is inserted whatever its PersistenceState.
                    empresaDB.write();

                    if (empresa.Delegaciones != null)
                    {
                        foreach (Delegacion delegacion in empresa.Delegaciones)
                        {
                            delegacion.CodigoEmpresa = empresa.CodEmpresa;
                            this.getInstance().writeDelegacionInternal(delegacion);
                        }
                    }

                    if (empresa.Series != null)
                    {
                        foreach (Serie serie in empresa.Series)
                        {
                            serie.CodEmpresa = empresa.CodEmpresa;
                            this.getInstance().writeSerieInternal(serie);
                        }
                    }

                    // ATENCIÓN: Insertamos el usuario solo si existe ya el usuario
                    UserSg1DataBaseContainer ugp1_usContainer = new UserSg1DataBaseContainer(dataBaseAccess);
                    ugp1_usContainer.readByUsuario(empresa.Usuario);
                    if (ugp1_usContainer.Count > 0)
                    {
                        // The link row pairs the new company code with empresa.Usuario. It is
                        // written only when that pair is not already stored, so repeating the save
                        // does not duplicate it.
                        UserSg1DataBase userSg1 = new UserSg1DataBase(dataBaseAccess);
                        userSg1.setUSEMPCOD(empresa.CodEmpresa);
                        userSg1.setUSERCOD(empresa.Usuario);
                        if (userSg1.exists() == false)
                            userSg1.write();
                    }


                    // One commit covers the company row, its children and the user link.
                    this.getInstance().commitTransaction();

                    // Only children still marked New are reset to Unchanged; children in any other
                    // state keep it.
                    empresa.PersistenceState = PersistenceStateEnum.Unchanged;
                    if (empresa.Delegaciones != null)
                    {
                        foreach (Delegacion delegacion in empresa.Delegaciones)
                        {
                            if (delegacion.PersistenceState == PersistenceStateEnum.New)
                            {
                                delegacion.PersistenceState = PersistenceStateEnum.Unchanged;
                            }
                        }
                    }

                    if (empresa.Series != null)
                    {
                        foreach (Serie serie in empresa.Series)
                        {
                            if (serie.PersistenceState == PersistenceStateEnum.New)
                            {
                                serie.PersistenceState = PersistenceStateEnum.Unchanged;
                            }
                        }
                    }
                }
                else
                {
                    throw new InvalidObjectException(empresa.GetBrokenRules());
                }
            }
            catch (PersistenceException pEx)
            {
                this.getInstance().rollbackTransaction();

                // Same PropagateToUI rule as the update path, but here the message is attached to
                // CodEmpresa instead of Cif.
                ActionOnCatch action = pEx.PropagateToUI ? ActionOnCatch.Nothing : ActionOnCatch.ThrowException;
                if (pEx.PropagateToUI == true)
                    empresa.AddExternalError("CodEmpresa", pEx.Message);
                throw new OrathorException(pEx.Message, pEx, action);
            }
            catch (Exception exc)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(exc.Message, exc);
            }

            // Reached only after a commit, because a validation failure and every exception leave
            // the method through throw.
            return empresa.CodEmpresa;
        }
        /// <summary>
        /// Método usado por el Business CaalSe
        /// </summary>
        /// <param name="companyCode"></param>
        /// <returns></returns>
        public BusinessResult processDeleteEmpresaBCtl(string companyCode)
        {
            BusinessResult result = new BusinessResult();

            try
            {
                // The company is read in full, with children and files, before the delete.
                // deleteEmpresa itself uses only its CodEmpresa and then marks it deleted.
                this.deleteEmpresaBCtl(this.readEmpresaBCtl(companyCode));
                result.PrimaryKey.Add(new FieldValuePair { Name = "CompanyCode", Value = companyCode });
                result.IsSuccess = true;
            }
            catch (Exception e)
            {
                // IsSuccess is cleared on the original result, which is then replaced by the
                // helper's failure result keyed by CompanyCode.
                result.IsSuccess = false;
                result = BusinessResultHelper<EmpresaBCtl>.GetBusinessResult(new List<FieldValuePair> { new FieldValuePair { Name = "CompanyCode", Value = companyCode } },
                                                            this.commonAttributes.Translator.Translate("Empresa") + ": " + this.commonAttributes.Translator.Translate("No se pudo borrar, ocurrió un error interno"),
                                                            this.commonAttributes.UserCode, dataBaseAccess.ConnectionString, this.commonAttributes.Translator, e);
            }

            return result;
        }

        /// <summary>
        /// Método usado por el Business CaalSe
        /// </summary>
        /// <param name="empresa"></param>
        public void deleteEmpresaBCtl(EmpresaBCtl empresa)
        {
            // Shares deleteEmpresa with the Renrerix side, so both delete the same child rows.
            this.deleteEmpresa(empresa);
        }

        //External Loader
        /// <summary>
        /// Método usado por el Business CaalSe
        /// </summary>
        /// <param name="searchText"></param>
        /// <param name="rows"></param>
        /// <returns></returns>
        public BusinessContainer<EmpresaBCtl> readEmpresaBCtl(String searchText, int rows)
        {
            try
            {
                EmpresasDataBaseContainer efBaseContainer = new EmpresasDataBaseContainer(dataBaseAccess);
                // Each matched company gets its delegations read one company at a time, but no
                // series, files, names or currency description. Lists built here are lighter than
                // single reads.
                efBaseContainer.readByDesc(searchText, rows);

                BusinessContainer<EmpresaBCtl> eContainer = new BusinessContainer<EmpresaBCtl>();
                System.Collections.IEnumerator efDataBaseEnum = efBaseContainer.GetEnumerator();
                while (efDataBaseEnum.MoveNext() == true)
                {
                    EmpresasDataBase objEmprDB = (EmpresasDataBase)efDataBaseEnum.Current;
                    EmpresaBCtl e = this.objectDataBaseToObjectBCtl(objEmprDB);

                    e.Delegaciones = this.getInstance().readDelegacionesByEmpresa(e.CodEmpresa, String.Empty, 0);
                    e.setUnchanged();
                    eContainer.Add(e);
                }
                return eContainer;
            }
            catch (PersistenceException pEx)
            {
                throw new OrathorException(pEx.Message, pEx);
            }
            catch (Exception exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
        }

        /// <summary>
        /// Método para coger las Empresas a partir de codigo Y descricion
        /// </summary>
        /// <param name="codigo"></param>
        /// <param name="descripcion"></param>
        /// <param name="rows"></param>
        /// <returns></returns>
        public BusinessContainer<EmpresaBCtl> readEmpresasBCtlByFilter(String codigo, String descripcion, int rows)
        {
            try
            {
                EmpresasDataBaseContainer efBaseContainer = new EmpresasDataBaseContainer(dataBaseAccess);
                // Code and description are passed to readByFilter separately. The mapped objects
                // are added with no lookups, keeping the Unchanged state set by the common
                // mapping.
                efBaseContainer.readByFilter(codigo, descripcion, rows);

                BusinessContainer<EmpresaBCtl> eContainer = new BusinessContainer<EmpresaBCtl>();
                System.Collections.IEnumerator efDataBaseEnum = efBaseContainer.GetEnumerator();
                while (efDataBaseEnum.MoveNext() == true)
                {
                    EmpresasDataBase objEmprDB = (EmpresasDataBase)efDataBaseEnum.Current;
                    EmpresaBCtl e = this.objectDataBaseToObjectBCtl(objEmprDB);
                    eContainer.Add(e);
                }
                return eContainer;
            }
            catch (PersistenceException pEx)
            {
                throw new OrathorException(pEx.Message, pEx);
            }
            catch (Exception exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
        }

        /// <summary>
        /// Método usado por el Business CaalSe
        /// </summary>
        /// <param name="searchText"></param>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public BusinessContainer<EmpresaBCtl> readEmpresaBCtlAllPagination(String searchText, int begin, int end)
        {
            try
            {
                EmpresasDataBaseContainer efBaseContainer = new EmpresasDataBaseContainer(dataBaseAccess);
                // For each row, the country code and name come from the postal code info and
                // override the EMIBPAIS value just read. The currency description comes from a
                // separate read per row.
                efBaseContainer.readPaginationAll(searchText, begin, end);

                BusinessContainer<EmpresaBCtl> eContainer = new BusinessContainer<EmpresaBCtl>();
                System.Collections.IEnumerator efDataBaseEnum = efBaseContainer.GetEnumerator();
                while (efDataBaseEnum.MoveNext() == true)
                {
                    EmpresaBCtl e = this.objectDataBaseToObjectBCtl((EmpresasDataBase)efDataBaseEnum.Current);

                    // The lookup is asked by key name "CodigoPostal" with the postal code
                    // converted to text.
                    CodigoPostalInfo cpInfo = this.getInstance().readCodigoPostalInfo("CodigoPostal", e.CodPostal.ToString());

                    e.PaisDeEmpresa = cpInfo.CodPais;
                    e.NomPaisEmpresa = cpInfo.NomPais;

                    GMonedasDataBase monBase = new GMonedasDataBase(dataBaseAccess);
                    monBase.setMonCod(e.MonedaLegal);
                    if (monBase.read() == true)
                        e.MonedaDesc = monBase.getMonDes();

                    e.setUnchanged();
                    eContainer.Add(e);
                }

                return eContainer;
            }
            catch (PersistenceException pEX)
            {
                throw new OrathorException(pEX.Message, pEX);
            }
            catch (Exception exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
        }

        /// <summary>
        /// Método usado por el Business CaalSe
        /// 
        /// </summary>
        /// <param name="searchText"></param>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public BusinessReadResult<EmpresaBCtl> processReadEmpresaBCtlPagination(String searchText, int begin, int end, String usuario, string estado)
        {
            BusinessReadResult<EmpresaBCtl> result;

            try
            {
                // Count is the number of objects on this page, not a total. The total comes from
                // processCountEmpresaBCtl with the same search text, user and state.
                BusinessContainer<EmpresaBCtl> empresas = this.readEmpresaBCtlPagination(searchText, begin, end, usuario, estado);

                result = new BusinessReadResult<EmpresaBCtl>();
                result.Count = empresas.Count;

                foreach (EmpresaBCtl empresa in empresas)
                {
                    result.Objects.Add(empresa);
                }

                result.IsSuccess = true;
            }
            catch (Exception e)
            {
                result = BusinessResultHelper<EmpresaBCtl>.GetBusinessReadResult(this.commonAttributes.Translator.Translate("Las empresas no pudieron leerse, ocurrió un error interno"),
                    this.commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }

            return result;
        }

        public BusinessContainer<EmpresaBCtl> readEmpresaBCtlPagination(String searchText, int begin, int end, String usuario, String estado)
        {
            try
            {
                // The user's company codes restrict the page. readPagination receives that list
                // together with estado, the search text and the two bounds.
                UserSg1DataBaseContainer ugp1Container = new UserSg1DataBaseContainer(dataBaseAccess);
                ugp1Container.readByDesc(usuario, String.Empty, 0);

                List<String> lstEmpresas = new List<string>();
                foreach (UserSg1DataBase u1 in ugp1Container)
                {
                    lstEmpresas.Add(u1.getUSEMPCOD());
                }

                EmpresasDataBaseContainer efBaseContainer = new EmpresasDataBaseContainer(dataBaseAccess);
                efBaseContainer.readPagination(searchText, begin, end, lstEmpresas, estado);
                BusinessContainer<EmpresaBCtl> eContainer = new BusinessContainer<EmpresaBCtl>();
                System.Collections.IEnumerator efDataBaseEnum = efBaseContainer.GetEnumerator();

                while (efDataBaseEnum.MoveNext() == true)
                {
                    EmpresaBCtl e = this.objectDataBaseToObjectBCtl((EmpresasDataBase)efDataBaseEnum.Current);

                    CodigoPostalInfo cpInfo = this.getInstance().readCodigoPostalInfo("CodigoPostal", e.CodPostal.ToString());

                    e.PaisDeEmpresa = cpInfo.CodPais;
                    e.NomPaisEmpresa = cpInfo.NomPais;

                    GMonedasDataBase monBase = new GMonedasDataBase(dataBaseAccess);
                    monBase.setMonCod(e.MonedaLegal);
                    if (monBase.read() == true)
                        e.MonedaDesc = monBase.getMonDes();

                    // The two empty containers make both collections non-null. Delegaciones is
                    // then replaced by the stored delegations while Series stays empty, so paged
                    // companies carry no series.
                    e.Delegaciones = new BusinessContainer<Delegacion>();
                    e.Series = new BusinessContainer<Serie>();
                    e.Delegaciones = this.getInstance().readDelegacionesByEmpresa(e.CodEmpresa, String.Empty, 0);
                    e.setUnchanged();
                    eContainer.Add(e);
                }

                return eContainer;
            }
            catch (PersistenceException pEX)
            {
                throw new OrathorException(pEX.Message, pEX);
            }
            catch (Exception exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
        }

        /// <summary>
        /// Método usado por el Business CaalSe
        /// </summary>
        /// <param name="usuario"></param>
        /// <returns></returns>
        public BusinessContainer<EmpresaBCtl> readEmpresaBCtlByUser(String usuario)
        {
            try
            {
                // Unlike the pagination reader, the country name here comes from the company's own
                // EMIBPAIS code rather than from its postal code, and no currency description is
                // looked up.
                UserSg1DataBaseContainer ugp1Container = new UserSg1DataBaseContainer(dataBaseAccess);
                ugp1Container.readByDesc(usuario, String.Empty, 0);

                List<String> lstEmpresas = new List<string>();
                foreach (UserSg1DataBase u1 in ugp1Container)
                {
                    lstEmpresas.Add(u1.getUSEMPCOD());
                }

                EmpresasDataBaseContainer efBaseContainer = new EmpresasDataBaseContainer(dataBaseAccess);
                efBaseContainer.readByUser(lstEmpresas);
                BusinessContainer<EmpresaBCtl> eContainer = new BusinessContainer<EmpresaBCtl>();
                System.Collections.IEnumerator efDataBaseEnum = efBaseContainer.GetEnumerator();

                while (efDataBaseEnum.MoveNext() == true)
                {
                    EmpresaBCtl e = this.objectDataBaseToObjectBCtl((EmpresasDataBase)efDataBaseEnum.Current);
                    PaisDataBase paisDB = new PaisDataBase(dataBaseAccess);
                    paisDB.setPaisCod(e.PaisDeEmpresa);
                    if (paisDB.read() == true)
                    {
                        e.NomPaisEmpresa = paisDB.getPaisNom();
                    }

                    // Both collections are set to empty containers rather than loaded, so callers
                    // can enumerate them without null checks.
                    e.Delegaciones = new BusinessContainer<Delegacion>();
                    e.Series = new BusinessContainer<Serie>();
                    e.setUnchanged();
                    eContainer.Add(e);
                }

                return eContainer;
            }
            catch (PersistenceException pEX)
            {
                throw new OrathorException(pEX.Message, pEX);
            }
            catch (Exception exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
        }

        ///<summary>
        ///Método que cuenta las empresas por filtro
        ///</summary>
        /// <param name="codPais"></param>
        /// <param name="codProvincia"></param>
        /// <param name="codPoblacion"></param>
        /// <param name="codPostal"></param>
        /// <param name="estado"></param>
        /// <param name="usuario"></param>
        /// <returns></returns>
        public int countEmpresasBCtlByFiltro(String codPais, String codProvincia, String codPoblacion, String codPostal, String estado, String usuario)
        {
            try
            {
                // The user filter is applied in memory: the container is read with begin and end
                // set to -1, and each match counts only if its code is in the user's list, while
                // an empty list counts every match. Example: matches 001, 002 and 005 with user
                // list [002, 009] give 1, and with an empty list give 3.
                int count = 0;
                UserSg1DataBaseContainer ugp1Container = new UserSg1DataBaseContainer(dataBaseAccess);
                ugp1Container.readByDesc(usuario, String.Empty, 0);

                List<String> lstEmpresas = new List<string>();
                foreach (UserSg1DataBase u1 in ugp1Container)
                {
                    lstEmpresas.Add(u1.getUSEMPCOD());
                }

                EmpresasDataBaseContainer efBaseContainer = new EmpresasDataBaseContainer(dataBaseAccess);
                efBaseContainer.readByFiltroAndPagination(codPais, codProvincia, codPoblacion, codPostal, estado, -1, -1);

                BusinessContainer<EmpresaBCtl> eContainer = new BusinessContainer<EmpresaBCtl>();
                System.Collections.IEnumerator efDataBaseEnum = efBaseContainer.GetEnumerator();

                while (efDataBaseEnum.MoveNext() == true)
                {
                    EmpresasDataBase emp = (EmpresasDataBase)efDataBaseEnum.Current;
                    // Mapping each row to EmpresaBCtl is used here only to read its CodEmpresa.
                    EmpresaBCtl empresa = this.objectDataBaseToObjectBCtl(emp);
                    if (lstEmpresas.Count > 0)
                    {
                        if (lstEmpresas.Contains(empresa.CodEmpresa))
                        {
                            count++;
                        }
                    }
                    else
                    {
                        count++;
                    }
                }

                return count;
            }
            catch (PersistenceException pEX)
            {
                throw new OrathorException(pEX.Message, pEX);
            }
            catch (Exception exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
        }

        /// <summary>
        /// Método que recoja las empresas a partir del pais , provincia , poblacion y codigo postal y las recoja paginadas
        /// </summary>
        /// <param name="codPais"></param>
        /// <param name="codProvincia"></param>
        /// <param name="codPoblacion"></param>
        /// <param name="codPostal"></param>
        /// <param name="estado"></param>
        /// <param name="usuario"></param>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public BusinessContainer<EmpresaBCtl> readEmpresaBCtlByFiltroAndExternalAttributesPagination(String codPais, String codProvincia, String codPoblacion, String codPostal, String estado, String usuario, int begin, int end)
        {
            // The user filter is applied in memory to the rows the container returns for the given
            // bounds. An empty user list keeps every row.
            try
            {
                UserSg1DataBaseContainer ugp1Container = new UserSg1DataBaseContainer(dataBaseAccess);
                ugp1Container.readByDesc(usuario, String.Empty, 0);

                List<String> lstEmpresas = new List<string>();
                foreach (UserSg1DataBase u1 in ugp1Container)
                {
                    lstEmpresas.Add(u1.getUSEMPCOD());
                }

                EmpresasDataBaseContainer efBaseContainer = new EmpresasDataBaseContainer(dataBaseAccess);
                efBaseContainer.readByFiltroAndPagination(codPais, codProvincia, codPoblacion, codPostal, estado, begin, end);

                BusinessContainer<EmpresaBCtl> eContainer = new BusinessContainer<EmpresaBCtl>();
                System.Collections.IEnumerator efDataBaseEnum = efBaseContainer.GetEnumerator();

                while (efDataBaseEnum.MoveNext() == true)
                {
                    EmpresasDataBase emp = (EmpresasDataBase)efDataBaseEnum.Current;
                    EmpresaBCtl empresa = this.objectDataBaseToObjectBCtl(emp);
                    if (lstEmpresas.Count > 0)
                    {
                        if (lstEmpresas.Contains(empresa.CodEmpresa))
                        {
                            // ReadExternalAttributes resolves the postal code, province, country
                            // and currency for each kept company and ends with setUnchanged.
                            this.ReadExternalAttributes(empresa);
                            eContainer.Add(empresa);
                        }
                    }
                    else
                    {
                        this.ReadExternalAttributes(empresa);
                        eContainer.Add(empresa);
                    }
                }

                return eContainer;
            }
            catch (PersistenceException pEX)
            {
                throw new OrathorException(pEX.Message, pEX);
            }
            catch (Exception exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
        }

        /// <summary>
        /// Método usado por el Business CaalSe
        /// </summary>
        /// <param name="empresa"></param>
        /// <param name="bUpdate"></param>
        /// <returns></returns>
        public LockingResult lockEmpresaBCtl(EmpresaBCtl empresa, bool bUpdate)
        {
            // Unlike lockEmpresaOrathor there is no separate catch for OrathorException, so a
            // message containing ORA-00054 leaves as an exception after rollback instead of
            // becoming Blocked.
            LockingResult result = LockingResult.UnSupported;
            try
            {
                this.getInstance().beginTransaction();

                EmpresasDataBase empresaDB = this.objectToObjectDataBase(empresa);
                // Same protocol as lockEmpresaOrathor. Success keeps the transaction open and the
                // lock held for the caller. Failure rolls back and then uses the existence check
                // to choose CheckFailed for a missing row or Blocked for a held one.
                if (empresaDB.Lock() != true)
                {
                    this.getInstance().rollbackTransaction();
                    if (this.existsEmpresaBCtl(empresa.CodEmpresa) != true)
                        result = LockingResult.CheckFailed;
                    else
                        result = LockingResult.Blocked;
                }
                else
                {
                    result = LockingResult.Success;
                }
            }
            catch (PersistenceException pEx)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(pEx.Message, pEx);
            }
            catch (Exception exc)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(exc.Message, exc);
            }
            return result;
        }

        /// <summary>
        /// Método usado por el Business CaalSe
        /// </summary>
        /// <param name="empresasDataBase"></param>
        /// <returns></returns>
        private EmpresaBCtl objectDataBaseToObjectBCtl(EmpresasDataBase empresasDataBase)
        {
            EmpresaBCtl objBaseEmpresa = new EmpresaBCtl();
            this.readCommonAttributesFromObjectDataBase(objBaseEmpresa, empresasDataBase);

            objBaseEmpresa.EmpFp = empresasDataBase.getEMPFP();
            objBaseEmpresa.EmpWww = empresasDataBase.getEMPWWW();
            objBaseEmpresa.EmpCodM = empresasDataBase.getEMPCODM();
            // Activo is true only for the exact string "S". "N", "s" or any other value give
            // false.
            objBaseEmpresa.Activo = empresasDataBase.getACTIVO().Equals("S") ? true : false;

            return objBaseEmpresa;
        }

        /// <summary>
        /// Método usado por el Business CaalSe
        /// </summary>
        /// <param name="empresa"></param>
        /// <returns></returns>
        private EmpresasDataBase objectToObjectDataBase(EmpresaBCtl empresa)
        {
            EmpresasDataBase empresaDataBase = new EmpresasDataBase(dataBaseAccess);

            //Campos comunes...
            writeCommonAttributesToObjectDataBase(empresa, empresaDataBase);

            // Only these four columns are written besides the common block. Updating through
            // EmpresaBCtl sends none of the EmpresaOrathor accounting fields.
            empresaDataBase.setEMPFP(empresa.EmpFp);
            empresaDataBase.setEMPWWW(empresa.EmpWww);
            empresaDataBase.setEMPCODM(empresa.EmpCodM);
            // Inverse of the read mapping: a stored "s" is read as false and is written back as
            // "N" after a read and update round trip.
            empresaDataBase.setACTIVO(empresa.Activo ? "S" : "N");

            return empresaDataBase;
        }
        /// <summary>
        /// Método usado por el Business CaalSe
        /// </summary>
        /// <param name="code"></param>
        /// <param name="description"></param>
        /// <returns></returns>
        public EmpresaBCtl readEmpresaByCodeDesc(String code, String description)
        {
            try
            {
                EmpresasDataBase empresaBase = new EmpresasDataBase(dataBaseAccess);
                // code is matched against EMPCODM, not EMIBCOD, together with the EMIBDEN
                // description. Only the mapping is applied, with no lookups or children, and null
                // means no match.
                empresaBase.setEMPCODM(code);
                empresaBase.setEMIBDEN(description);
                if (empresaBase.readByCodeDesc() != true)
                    return null;

                return this.objectDataBaseToObjectBCtl(empresaBase);
            }
            catch (PersistenceException pEx)
            {

                throw new OrathorException(pEx.Message, pEx);
            }
            catch (Exception exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
        }
        /// <summary>
        /// Método usado por el Business CaalSe
        /// </summary>
        /// <param name="description"></param>
        /// <returns></returns>
        public EmpresaBCtl readEmpresaByDesc(String description)
        {
            try
            {
                EmpresasDataBase empresaBase = new EmpresasDataBase(dataBaseAccess);
                empresaBase.setEMIBDEN(description);
                // Finds a single company by EMIBDEN alone. Which row comes back when several share
                // a description is decided by readByDesc.
                if (empresaBase.readByDesc() != true)
                    return null;

                return this.objectDataBaseToObjectBCtl(empresaBase);
            }
            catch (PersistenceException pEx)
            {

                throw new OrathorException(pEx.Message, pEx);
            }
            catch (Exception exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
        }
        /// <summary>
        /// Método usado por el Business CaalSe
        /// </summary>
        /// <param name="codEmpresa"></param>
        /// <returns></returns>
        private bool existsEmpresa(String codEmpresa)
        {
            try
            {
                // The one place the code-existence query runs. It is used by both exists wrappers,
                // by the lock methods after a failed lock, and by processSaveEmpresaBCtl.
                EmpresasDataBase empresasDataBase = new EmpresasDataBase(dataBaseAccess);
                empresasDataBase.setEMIBCOD(codEmpresa);
                return empresasDataBase.exists();
            }
            catch (PersistenceException pEx)
            {

                throw new OrathorException(pEx.Message, pEx);
            }
            catch (Exception exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
        }

        /// <summary>
        /// Método usado por el Business CaalSe
        /// </summary>
        /// <param name="empresa"></param>
        /// <returns></returns>
        public bool isValidEmpresa(EmpresaBCtl empresa)
        {
            // Every check runs even after an earlier one fails, so each delegation, series and the
            // duplicate-code test can leave its own errors in one pass. A null child collection
            // counts as valid.
            bool result = true;

            // Delegaciones
            if (empresa.Delegaciones != null)
            {
                foreach (Delegacion delegacion in empresa.Delegaciones)
                {
                    if (delegacion.IsValid() == false)
                    {
                        result = false;
                    }
                }
            }

            if (empresa.Series != null)
            {
                foreach (Serie serie in empresa.Series)
                {
                    if (serie.IsValid() == false)
                    {
                        result = false;
                    }
                }
            }

            EmpresasDataBase empresasDataBase = new EmpresasDataBase(dataBaseAccess);
            // Duplicate EmpCodM check: a New company passes "0" as the second argument, and a
            // Modified one passes its own CodEmpresa. Unchanged and other states skip the check.
            // Both branches add the same two external errors, the second one carrying the
            // duplicated code.
            if (empresa.PersistenceState == PersistenceStateEnum.New && empresasDataBase.existsNewCodeEmpresa(empresa.EmpCodM, "0"))
            {
                empresa.AddExternalError("CodigoEmpresa", "Codigo de empresa duplicado");
                empresa.AddExternalError("CodigoEmpresaExist", empresa.EmpCodM);
                result = false;
            }

            if (empresa.PersistenceState == PersistenceStateEnum.Modified && empresasDataBase.existsNewCodeEmpresa(empresa.EmpCodM, empresa.CodEmpresa))
            {
                empresa.AddExternalError("CodigoEmpresa", "Codigo de empresa duplicado");
                empresa.AddExternalError("CodigoEmpresaExist", empresa.EmpCodM);
                result = false;
            }

            // Reglas de negocio sobre el objeto empresa
            if (empresa.IsValid() == false)
            {
                return false;
            }
            return result;
        }

        /// <summary>
        /// Método usado por el Business CaalSe
        /// </summary>
        /// <param name="empresa"></param>
        /// <returns></returns>
        public bool isValidEmpresa(Empresa empresa)
        {
            // Base-type variant used by updateEmpresa and writeEmpresa. It has no duplicate-code
            // check and enumerates Delegaciones and Series directly, so both must be non-null.
            bool result = true;

            // Delegaciones
            foreach (Delegacion delegacion in empresa.Delegaciones)
            {
                if (delegacion.IsValid() == false)
                {
                    result = false;
                }
            }
            foreach (Serie serie in empresa.Series)
            {
                if (serie.IsValid() == false)
                {
                    result = false;
                }
            }

            // Reglas de negocio sobre el objeto empresa
            if (empresa.IsValid() == false)
            {
                return false;
            }
            return result;
        }

        /// <summary>
        /// Método usado por el Business CaalSe y el Agente financiero
        /// </summary>
        /// <param name="empresa"></param>
        private void updateEmpresa(Empresa empresa)
        {
            if (this.isValidEmpresa(empresa) == true)
            {
                try
                {
                    // The transaction begins only after validation has passed. The company row is
                    // updated first and the children afterwards, all inside this one transaction.
                    this.getInstance().beginTransaction();
                    EmpresasDataBase empresaDB = null;
                    // The subtype decides which column set is written. EmpresaOrathor carries the
                    // accounting configuration columns and EmpresaBCtl carries EMPFP, EMPWWW,
                    // EMPCODM and ACTIVO. Both write the common block through
                    // writeCommonAttributesToObjectDataBase.
                    if (empresa is EmpresaOrathor)
                    {
                        empresaDB = this.objectToObjectDataBase((EmpresaOrathor)empresa);
                    }
                    else if (empresa is EmpresaBCtl)
                    {
                        empresaDB = this.objectToObjectDataBase((EmpresaBCtl)empresa);
                    }
                    empresaDB.update();

                    //Escritura y actualización de objetos dependientes
                    foreach (Delegacion delegacion in empresa.Delegaciones)
                    {
                        switch (delegacion.PersistenceState)
                        {
                            case PersistenceStateEnum.Deleted:
                                // Deletes here go by key, passing the company code and delegation
                                // code to the internal variant, whereas updateEmpresaBCtl passes
                                // the whole object.
                                this.getInstance().deleteDelegacionInternal(delegacion.CodigoEmpresa, delegacion.Codigo);
                                break;

                            case PersistenceStateEnum.DeletedNew:
                                this.getInstance().deleteDelegacionInternal(delegacion.CodigoEmpresa, delegacion.Codigo);
                                break;

                            case PersistenceStateEnum.Modified:
                                this.getInstance().updateDelegacionInternal(delegacion);
                                break;

                            case PersistenceStateEnum.New:
                                this.getInstance().writeDelegacionInternal(delegacion);
                                break;
                        }
                    }

                    foreach (Serie serie in empresa.Series)
                    {
                        switch (serie.PersistenceState)
                        {
                            case PersistenceStateEnum.Deleted:
                                // Series are deleted by company code and SerieLibre. A failure
                                // here aborts the whole update and rolls it back, whereas
                                // updateEmpresaBCtl records the failure on the series and carries
                                // on.
                                this.getInstance().deleteSerieInternal(serie.CodEmpresa, serie.SerieLibre);
                                break;

                            case PersistenceStateEnum.DeletedNew:
                                this.getInstance().deleteSerieInternal(serie.CodEmpresa, serie.SerieLibre);
                                break;

                            case PersistenceStateEnum.Modified:
                                this.getInstance().updateSerieInternal(serie);
                                break;

                            case PersistenceStateEnum.New:
                                this.getInstance().writeSerieInternal(serie);
                                break;
                        }
                    }


                    foreach (ArchivoEmpresa archivoEmpresa in empresa.Archivos)
                    {
                        switch (archivoEmpresa.PersistenceState)
                        {
                            case PersistenceStateEnum.Deleted:
                                this.getInstance().deleteArchivoEmpresa(archivoEmpresa);
                                break;

                            case PersistenceStateEnum.DeletedNew:
                                this.getInstance().deleteArchivoEmpresa(archivoEmpresa);
                                break;

                            case PersistenceStateEnum.Modified:
                                this.getInstance().updateArchivoEmpresa(archivoEmpresa);
                                break;

                            case PersistenceStateEnum.New:
                                this.getInstance().writeArchivoEmpresaBCtl(archivoEmpresa);
                                break;
                        }
                    }

                    foreach (ArchivoEmpresa archivoEmpresa in empresa.Imagenes)
                    {
                        switch (archivoEmpresa.PersistenceState)
                        {
                            case PersistenceStateEnum.Deleted:
                                this.getInstance().deleteArchivoEmpresa(archivoEmpresa);
                                break;

                            case PersistenceStateEnum.DeletedNew:
                                this.getInstance().deleteArchivoEmpresa(archivoEmpresa);
                                break;

                            case PersistenceStateEnum.Modified:
                                this.getInstance().updateArchivoEmpresa(archivoEmpresa);
                                break;

                            case PersistenceStateEnum.New:
                                this.getInstance().writeArchivoEmpresaBCtl(archivoEmpresa);
                                break;
                        }
                    }

                    // The commit comes before the state reset, so a rolled-back update leaves
                    // every object in its pending state.
                    this.getInstance().commitTransaction();

                    empresa.PersistenceState = PersistenceStateEnum.Unchanged;
                    foreach (Delegacion delegacion in empresa.Delegaciones)
                    {
                        delegacion.PersistenceState = PersistenceStateEnum.Unchanged;
                    }
                    foreach (Serie serie in empresa.Series)
                    {
                        serie.PersistenceState = PersistenceStateEnum.Unchanged;
                    }

                    foreach (ArchivoEmpresa archivoEmpresa in empresa.Archivos)
                    {
                        archivoEmpresa.PersistenceState = PersistenceStateEnum.Unchanged;
                    }

                    foreach (ArchivoEmpresa archivoEmpresa in empresa.Imagenes)
                    {
                        archivoEmpresa.PersistenceState = PersistenceStateEnum.Unchanged;
                    }
                }
                catch (PersistenceException pEx)
                {
                    this.getInstance().rollbackTransaction();

                    // Same PropagateToUI handling as updateEmpresaBCtl, with the message attached
                    // to Cif.
                    ActionOnCatch action = pEx.PropagateToUI ? ActionOnCatch.Nothing : ActionOnCatch.ThrowException;
                    if (pEx.PropagateToUI == true)
                        empresa.AddExternalError("Cif", pEx.Message);
                    throw new OrathorException(pEx.Message, pEx, action);
                }
                catch (Exception exc)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(exc.Message, exc);
                }
            }
        }

        /// <summary>
        /// Método usado por el Business CaalSe y el agente financiero
        /// </summary>
        /// <param name="empresa"></param>
        private void writeEmpresa(Empresa empresa)
        {
            if (this.isValidEmpresa(empresa) == true)
            {
                try
                {
                    // Every delegation and series is inserted whatever its state, and the company
                    // code is not copied onto them here, so callers must set it on each child
                    // beforehand.
                    this.getInstance().beginTransaction();
                    EmpresasDataBase empresaDB = null;
                    if (empresa is EmpresaOrathor)
                    {
                        empresaDB = this.objectToObjectDataBase((EmpresaOrathor)empresa);
                    }
                    else if (empresa is EmpresaBCtl)
                    {
                        empresaDB = this.objectToObjectDataBase((EmpresaBCtl)empresa);
                    }
                    empresaDB.write();

                    foreach (Delegacion delegacion in empresa.Delegaciones)
                    {
                        this.getInstance().writeDelegacionInternal(delegacion);
                    }

                    foreach (Serie serie in empresa.Series)
                    {
                        this.getInstance().writeSerieInternal(serie);
                    }

                    this.getInstance().commitTransaction();

                    // After the commit only children still marked New are reset to Unchanged.
                    empresa.PersistenceState = PersistenceStateEnum.Unchanged;
                    foreach (Delegacion delegacion in empresa.Delegaciones)
                    {
                        if (delegacion.PersistenceState == PersistenceStateEnum.New)
                        {
                            delegacion.PersistenceState = PersistenceStateEnum.Unchanged;
                        }
                    }

                    foreach (Serie serie in empresa.Series)
                    {
                        if (serie.PersistenceState == PersistenceStateEnum.New)
                        {
                            serie.PersistenceState = PersistenceStateEnum.Unchanged;
                        }
                    }
                }
                catch (PersistenceException pEx)
                {
                    this.getInstance().rollbackTransaction();

                    ActionOnCatch action = pEx.PropagateToUI ? ActionOnCatch.Nothing : ActionOnCatch.ThrowException;
                    if (pEx.PropagateToUI == true)
                        empresa.AddExternalError("CodEmpresa", pEx.Message);
                    throw new OrathorException(pEx.Message, pEx, action);
                }
                catch (Exception exc)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(exc.Message, exc);
                }
            }
        }

        /// <summary>
        /// Método usado por el Business CaalSe
        /// </summary>
        /// <param name="empresa"></param>
        private void deleteEmpresa(Empresa empresa)
        {
            try
            {
                // All deletes share one transaction, in this order: rows from the EmibCFLi
                // container, then delegations, then company files, and the company row last. A
                // failure in any of them rolls back the whole set.
                this.getInstance().beginTransaction();

                // CH_IntegracionRenrerixSoft
                EmibCFLiDataBaseContainer iosContainer = new EmibCFLiDataBaseContainer(dataBaseAccess);
                iosContainer.deleteByEmpresa(empresa.CodEmpresa);

                GDelegacDataBaseContainer gdContainer = new GDelegacDataBaseContainer(dataBaseAccess);
                gdContainer.deleteByEmpresa(empresa.CodEmpresa);
                Net04EmpresaArchivosDataBaseContainer net04EmpresaArchivos = new Net04EmpresaArchivosDataBaseContainer(dataBaseAccess);
                net04EmpresaArchivos.deleteByEmpresa(empresa.CodEmpresa);

                EmpresasDataBase empresaDB = new EmpresasDataBase(dataBaseAccess);
                empresaDB.setEMIBCOD(empresa.CodEmpresa);
                empresaDB.delete();

                this.getInstance().commitTransaction();
                // setDeleted is applied only after the commit succeeds, so a rolled-back delete
                // leaves the object's state untouched.
                empresa.setDeleted();
            }
            catch (PersistenceException pEx)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(pEx.Message, pEx);
            }
            catch (OrathorException oEx)
            {
                this.getInstance().rollbackTransaction();
                // An exception that is already a OrathorException is rethrown as it is rather
                // than wrapped a second time. The transaction is still rolled back first.
                throw oEx;
            }
            catch (Exception exc)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(exc.Message, exc);
            }
        }

        /// <summary>
        /// Método usado por el Business CaalSey el agente financie
        /// </summary>
        /// <param name="codEmpresa"></param>
        private String getCifEmpresa(String codEmpresa)
        {
            try
            {
                // The whole row is read just to return EMIBCIF. Null means there is no company
                // with this code.
                EmpresasDataBase empresaBase = new EmpresasDataBase(dataBaseAccess);
                empresaBase.setEMIBCOD(codEmpresa);
                if (empresaBase.read() != true)
                {
                    return null;
                }
                else
                {
                    return empresaBase.getEMIBCIF();
                }
            }
            catch (PersistenceException pEx)
            {
                throw new OrathorException(pEx.Message, pEx);
            }
            catch (Exception exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
        }

        /// <summary>
        /// Escribe los atributos comunes de BaseEmpresa en el EmpresaDataBase dado
        /// </summary>
        /// <param name="objBaseEmpresa"></param>
        /// <param name="empresasDataBase"></param>
        private void writeCommonAttributesToObjectDataBase(Empresa objBaseEmpresa, EmpresasDataBase empresasDataBase)
        {
            // Writes the block both shapes share, with the key EMIBCOD first.
            // readCommonAttributesFromObjectDataBase reads the same columns back, so the two lists
            // must be kept in step.
            empresasDataBase.setEMIBCOD(objBaseEmpresa.CodEmpresa);
            empresasDataBase.setEMCONTGI(objBaseEmpresa.ContadorGI);
            empresasDataBase.setEMCONTR(objBaseEmpresa.ContReservas);
            empresasDataBase.setEMIBDEN(objBaseEmpresa.Denominacion);
            empresasDataBase.setEMIBNROLIN(objBaseEmpresa.NroLineasCabecera);
            empresasDataBase.setEMIBFAC(objBaseEmpresa.DatosFiscalesFactura);
            empresasDataBase.setEMIBNCO(objBaseEmpresa.NroCopias);
            empresasDataBase.setEMIBDOM(objBaseEmpresa.Domicilio);
            empresasDataBase.setCPOSCOD(objBaseEmpresa.CodPostal);
            empresasDataBase.setEMIBCIF(objBaseEmpresa.Cif);
            empresasDataBase.setEMIBTEL(objBaseEmpresa.Telefono);
            empresasDataBase.setEMIBFAX(objBaseEmpresa.Fax);
            empresasDataBase.setEMIBMAIL(objBaseEmpresa.EMail);
            empresasDataBase.setEMULNRO(objBaseEmpresa.SerialConfiguracionCta);
            empresasDataBase.setEMULNRCP(objBaseEmpresa.SerialConfiguracionCPagos);
            empresasDataBase.setEMIBNOT(objBaseEmpresa.Notario);
            empresasDataBase.setEMIBCPOCN(objBaseEmpresa.CodPostalNotario);
            empresasDataBase.setEMIBFECCON(objBaseEmpresa.FechaConstitucion);
            empresasDataBase.setEMIBNPROT(objBaseEmpresa.NroProtocolo);
            empresasDataBase.setEMIBRME(objBaseEmpresa.RegistroMercantil);
            empresasDataBase.setEMIBIVAN(objBaseEmpresa.IvaNormal);
            empresasDataBase.setEMIBIVAR(objBaseEmpresa.IvaReducido);
            empresasDataBase.setEMIBEURO(objBaseEmpresa.CambioEuro);
            empresasDataBase.setEMIBPROVC(objBaseEmpresa.PromocionVentas);
            empresasDataBase.setEMIBAPOD(objBaseEmpresa.ApoderadoPorDefecto);
            empresasDataBase.setEMIBAPOE(objBaseEmpresa.EmpresaApoderado);
            empresasDataBase.setEMIBR(objBaseEmpresa.Rojo);
            empresasDataBase.setEMIBG(objBaseEmpresa.Verde);
            empresasDataBase.setEMIBB(objBaseEmpresa.Azul);
            empresasDataBase.setDELCAV(objBaseEmpresa.ContAlbaranesVta);
            empresasDataBase.setDELCAC(objBaseEmpresa.ContAlbaranDeCompra);
            empresasDataBase.setALFECDR(objBaseEmpresa.MesPetDeclRenta);
            empresasDataBase.setALFINCO(objBaseEmpresa.MesesPreavisoFinContrato);
            empresasDataBase.setALAVIAR(objBaseEmpresa.MesesPreavisoActRenta);
            empresasDataBase.setCALCTACLI(objBaseEmpresa.CtaClienteAlquiler);
            empresasDataBase.setEMCONTPE(objBaseEmpresa.ContadorPedidos);
            empresasDataBase.setCVCLI(objBaseEmpresa.CuentaCliente);
            empresasDataBase.setCVESC(objBaseEmpresa.ContabilizacionEscrituras);
            empresasDataBase.setEMIBLIN(objBaseEmpresa.LogotipoEnInformesSN);
            empresasDataBase.setEMCONVI(objBaseEmpresa.ContVtaInmovilizado);
            empresasDataBase.setEMGP(objBaseEmpresa.GastosDePersonal);
            empresasDataBase.setEMARTCOD(objBaseEmpresa.CodigoArticulo);
            empresasDataBase.setEMIBPAIS(objBaseEmpresa.PaisDeEmpresa);
            empresasDataBase.setEMULTPRART(objBaseEmpresa.UltPrecioCompraArtProve);
            empresasDataBase.setEMCGPSE(objBaseEmpresa.EmcGPse);
            empresasDataBase.setEMDGPSE(objBaseEmpresa.EmdGPse);
            empresasDataBase.setEMCGPSA(objBaseEmpresa.EmcGPsa);
            empresasDataBase.setEMDGPSA(objBaseEmpresa.EmdGPsa);
            empresasDataBase.setCALEFECT(objBaseEmpresa.CalEfect);
            empresasDataBase.setCVEFECT(objBaseEmpresa.CvEfect);
            // A MonedaLegal turned into null by the blank-to-null conversion is passed to the
            // setter as null, not as the original single space.
            empresasDataBase.setEMMONCOD(objBaseEmpresa.MonedaLegal);
        }

        /// <summary>
        /// Lee los atributos comunes de BaseEmpresa del EmpresaDataBase dado
        /// </summary>
        /// <param name="objBaseEmpresa"></param>
        /// <param name="empresasDataBase"></param>
        private void readCommonAttributesFromObjectDataBase(Empresa objBaseEmpresa, EmpresasDataBase empresasDataBase)
        {
            // Besides copying the columns, this sets PersistenceState to Unchanged directly, so
            // every mapper built on it returns an object in that state without calling
            // setUnchanged.
            objBaseEmpresa.CodEmpresa = empresasDataBase.getEMIBCOD();
            objBaseEmpresa.ContadorGI = empresasDataBase.getEMCONTGI();
            objBaseEmpresa.ContReservas = empresasDataBase.getEMCONTR();
            objBaseEmpresa.Denominacion = empresasDataBase.getEMIBDEN();
            objBaseEmpresa.NroLineasCabecera = empresasDataBase.getEMIBNROLIN();
            objBaseEmpresa.DatosFiscalesFactura = empresasDataBase.getEMIBFAC();
            objBaseEmpresa.NroCopias = empresasDataBase.getEMIBNCO();
            objBaseEmpresa.Domicilio = empresasDataBase.getEMIBDOM();
            objBaseEmpresa.CodPostal = empresasDataBase.getCPOSCOD();
            objBaseEmpresa.Cif = empresasDataBase.getEMIBCIF();
            objBaseEmpresa.Telefono = empresasDataBase.getEMIBTEL();
            objBaseEmpresa.Fax = empresasDataBase.getEMIBFAX();
            objBaseEmpresa.EMail = empresasDataBase.getEMIBMAIL();
            objBaseEmpresa.SerialConfiguracionCta = empresasDataBase.getEMULNRO();
            objBaseEmpresa.SerialConfiguracionCPagos = empresasDataBase.getEMULNRCP();
            objBaseEmpresa.Notario = empresasDataBase.getEMIBNOT();
            objBaseEmpresa.CodPostalNotario = empresasDataBase.getEMIBCPOCN();
            objBaseEmpresa.FechaConstitucion = empresasDataBase.getEMIBFECCON();
            objBaseEmpresa.NroProtocolo = empresasDataBase.getEMIBNPROT();
            objBaseEmpresa.RegistroMercantil = empresasDataBase.getEMIBRME();
            objBaseEmpresa.IvaNormal = empresasDataBase.getEMIBIVAN();
            objBaseEmpresa.IvaReducido = empresasDataBase.getEMIBIVAR();
            objBaseEmpresa.CambioEuro = empresasDataBase.getEMIBEURO();
            objBaseEmpresa.PromocionVentas = empresasDataBase.getEMIBPROVC();
            objBaseEmpresa.ApoderadoPorDefecto = empresasDataBase.getEMIBAPOD();
            objBaseEmpresa.EmpresaApoderado = empresasDataBase.getEMIBAPOE();
            objBaseEmpresa.Rojo = empresasDataBase.getEMIBR();
            objBaseEmpresa.Verde = empresasDataBase.getEMIBG();
            objBaseEmpresa.Azul = empresasDataBase.getEMIBB();
            objBaseEmpresa.ContAlbaranesVta = empresasDataBase.getDELCAV();
            objBaseEmpresa.ContAlbaranDeCompra = empresasDataBase.getDELCAC();
            objBaseEmpresa.MesPetDeclRenta = empresasDataBase.getALFECDR();
            objBaseEmpresa.MesesPreavisoFinContrato = empresasDataBase.getALFINCO();
            objBaseEmpresa.MesesPreavisoActRenta = empresasDataBase.getALAVIAR();
            objBaseEmpresa.CtaClienteAlquiler = empresasDataBase.getCALCTACLI();
            objBaseEmpresa.ContadorPedidos = empresasDataBase.getEMCONTPE();
            objBaseEmpresa.CuentaCliente = empresasDataBase.getCVCLI();
            objBaseEmpresa.ContabilizacionEscrituras = empresasDataBase.getCVESC();
            objBaseEmpresa.LogotipoEnInformesSN = empresasDataBase.getEMIBLIN();
            objBaseEmpresa.ContVtaInmovilizado = empresasDataBase.getEMCONVI();
            objBaseEmpresa.GastosDePersonal = empresasDataBase.getEMGP();
            objBaseEmpresa.CodigoArticulo = empresasDataBase.getEMARTCOD();
            objBaseEmpresa.PaisDeEmpresa = empresasDataBase.getEMIBPAIS();
            objBaseEmpresa.UltPrecioCompraArtProve = empresasDataBase.getEMULTPRART();
            objBaseEmpresa.EmcGPse = empresasDataBase.getEMCGPSE();
            objBaseEmpresa.EmdGPse = empresasDataBase.getEMDGPSE();
            objBaseEmpresa.EmcGPsa = empresasDataBase.getEMCGPSA();
            objBaseEmpresa.EmdGPsa = empresasDataBase.getEMDGPSA();
            objBaseEmpresa.CalEfect = empresasDataBase.getCALEFECT();
            objBaseEmpresa.CvEfect = empresasDataBase.getCVEFECT();
            objBaseEmpresa.MonedaLegal = empresasDataBase.getEMMONCOD();
            objBaseEmpresa.PersistenceState = PersistenceStateEnum.Unchanged;
        }

        private void ReadExternalAttributes(Empresa objBaseEmpresa)
        {
            // Resolution is a chain: the postal code, then its province, then that province's
            // country. A missing link stops the chain and leaves the later codes and names unset.
            CodigoPostal codigoPostal = this.getInstance().readCodigoPostal(objBaseEmpresa.CodPostal);

            if (codigoPostal != null)
            {
                objBaseEmpresa.CodigoPostal = codigoPostal.CodPos;
                objBaseEmpresa.NomPoblacionEmpresa = codigoPostal.Poblacion;

                Provincia provincia = this.getInstance().readProvincia(codigoPostal.Provincia);
                if (provincia != null)
                {
                    objBaseEmpresa.CodigoProvincia = provincia.REGIACOD;
                    objBaseEmpresa.NomProvinciaEmpresa = provincia.REGIDEN;

                    Pais pais = this.getInstance().readPais(provincia.PAISCOD);
                    if (pais != null)
                    {
                        objBaseEmpresa.CodigoPais = pais.Codigo;
                        objBaseEmpresa.NomPaisEmpresa = pais.Nombre;
                    }
                }

            }

            // Example: MonedaLegal null or "   " skips the currency read and leaves MonedaDesc
            // unset, while a code such as "01" is read and its Descripcion copied when found.
            if (objBaseEmpresa.MonedaLegal != null && objBaseEmpresa.MonedaLegal.Trim() != "")
            {
                Moneda moneda = this.getInstance().readMoneda(objBaseEmpresa.MonedaLegal);
                if (moneda != null)
                {
                    objBaseEmpresa.MonedaDesc = moneda.Descripcion;
                }
            }
            // Ends with setUnchanged, so the list readers add the object with no further state
            // handling.
            objBaseEmpresa.setUnchanged();
        }
        #endregion Métodos para el BCtl
        #region ARCHIVO EMPRESA




        public ArchivoEmpresa createArchivoEmpresa()
        {
            // Returns a file object with no key set. The delete and existence checks locate a file
            // row by CodEmpresa and IdArchivo, so both must be filled before those calls.
            return new ArchivoEmpresa();
        }


        public bool existsArchivoEmpresa(string codEmpresa, long idArchivo)
        {
            try
            {
                // The pair of company code and file id identifies the row. lockArchivoEmpresa uses
                // this check to tell a missing row from a locked one.
                Net04EmpresaArchivosDataBase archivoEmpresaBase = new Net04EmpresaArchivosDataBase(dataBaseAccess);
                archivoEmpresaBase.setEMIBCOD(codEmpresa);
                archivoEmpresaBase.setIDARCHIVO(idArchivo);

                return archivoEmpresaBase.exists();
            }
            catch (PersistenceException pEx)
            {
                throw new OrathorException(pEx.Message, pEx);
            }
            catch (Exception exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
        }


        public ArchivoEmpresa readArchivoEmpresa(string codEmpresa, long idArchivo)
        {
            try
            {
                Net04EmpresaArchivosDataBase empresaArchivosDataBase = new Net04EmpresaArchivosDataBase(dataBaseAccess);
                empresaArchivosDataBase.setEMIBCOD(codEmpresa);
                empresaArchivosDataBase.setIDARCHIVO(idArchivo);

                // Null when no row has this company code and file id pair.
                if (empresaArchivosDataBase.read() != true)
                {
                    return null;
                }

                ArchivoEmpresa objArchivoEmpresa = objectDataBaseToObject(empresaArchivosDataBase);
                return objArchivoEmpresa;
            }
            catch (PersistenceException pEx)
            {
                throw new OrathorException(pEx.Message, pEx);
            }
            catch (Exception exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
        }

        public ArchivoEmpresa ReadImagenEmpresaPorDefecto(string codEmpresa)
        {
            try
            {
                Net04EmpresaArchivosDataBase empresaArchivosDataBase = new Net04EmpresaArchivosDataBase(dataBaseAccess);
                empresaArchivosDataBase.setEMIBCOD(codEmpresa);

                // Only the company code is set. Which row counts as the default image is decided
                // by the persistence object's ReadImagenEmpresaPorDefecto, and null means it found
                // none.
                if (empresaArchivosDataBase.ReadImagenEmpresaPorDefecto() != true)
                {
                    return null;
                }

                ArchivoEmpresa objArchivoEmpresa = objectDataBaseToObject(empresaArchivosDataBase);
                return objArchivoEmpresa;
            }
            catch (PersistenceException pEx)
            {
                throw new OrathorException(pEx.Message, pEx);
            }
            catch (Exception exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
        }

        internal void updateArchivoEmpresaInternal(ArchivoEmpresa archivoEmpresa)
        {
            try
            {

                // Internal variants issue a single statement with no validation, no transaction
                // and no state change. They wrap errors but leave the commit and rollback to the
                // caller.
                Net04EmpresaArchivosDataBase archivoEmpresaDB = objectToObjectDataBase(archivoEmpresa);
                archivoEmpresaDB.update();

            }
            catch (PersistenceException pEx)
            {
                throw new OrathorException(pEx.Message, pEx);
            }
            catch (Exception exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
        }

        internal void writeArchivoEmpresaInternal(ArchivoEmpresa archivoEmpresa)
        {
            try
            {
                Net04EmpresaArchivosDataBase archivoEmpresaDB = objectToObjectDataBase(archivoEmpresa);
                // Insert without a transaction of its own, for callers that already hold one.
                archivoEmpresaDB.write();
            }
            catch (PersistenceException pEx)
            {
                throw new OrathorException(pEx.Message, pEx);
            }
            catch (Exception exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
        }

        internal void deleteArchivoEmpresaInternal(string codEmpresa, long idArchivo)
        {
            try
            {
                Net04EmpresaArchivosDataBase net04EmpresaArchivosBase = new Net04EmpresaArchivosDataBase(dataBaseAccess);
                net04EmpresaArchivosBase.setEMIBCOD(codEmpresa);
                net04EmpresaArchivosBase.setIDARCHIVO(idArchivo);
                // Delete by company code and file id only, for callers that manage the
                // transaction, as deleteArchivoEmpresa does.
                net04EmpresaArchivosBase.delete();

            }
            catch (PersistenceException pEx)
            {
                throw new OrathorException(pEx.Message, pEx);
            }
            catch (Exception exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
        }


        public bool isValidArchivoEmpresa(ArchivoEmpresa archivoEmpresa)
        {
            // Delegates entirely to the object's own rules.
            return archivoEmpresa.IsValid();
        }

        public void updateArchivoEmpresa(ArchivoEmpresa archivoEmpresa)
        {
            if (this.isValidArchivoEmpresa(archivoEmpresa) == true)
            {
                try
                {
                    // A valid file is updated inside its own transaction and marked Unchanged
                    // after the commit. An invalid file is skipped with no exception. Both company
                    // update paths call this method for Modified files and images.
                    this.getInstance().beginTransaction();
                    Net04EmpresaArchivosDataBase archivoEmpresaDB = objectToObjectDataBase(archivoEmpresa);
                    archivoEmpresaDB.update();
                    this.getInstance().commitTransaction();
                    archivoEmpresa.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException pEx)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(pEx.Message, pEx);
                }
                catch (Exception exc)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(exc.Message, exc);
                }
            }
        }
        public void updateArchivoEmpresaBCtl(ArchivoEmpresa archivoEmpresa)
        {
            if (this.isValidArchivoEmpresa(archivoEmpresa) == true)
            {
                try
                {
                    this.getInstance().beginTransaction();
                    Net04EmpresaArchivosDataBase archivoEmpresaDB = objectToObjectDataBase(archivoEmpresa);
                    // Same sequence as updateArchivoEmpresa, except that the persistence call is
                    // updateBCtl() instead of update().
                    archivoEmpresaDB.updateBCtl();
                    this.getInstance().commitTransaction();
                    archivoEmpresa.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException pEx)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(pEx.Message, pEx);
                }
                catch (Exception exc)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(exc.Message, exc);
                }
            }
        }


        public void writeArchivoEmpresa(ArchivoEmpresa archivoEmpresa)
        {
            if (this.isValidArchivoEmpresa(archivoEmpresa) == true)
            {
                try
                {
                    this.getInstance().beginTransaction();
                    Net04EmpresaArchivosDataBase archivoEmpresaDB = objectToObjectDataBase(archivoEmpresa);
                    // Insert through write(). A PropagateToUI failure attaches its message to the
                    // file's CodEmpresa field before the exception is rethrown.
                    archivoEmpresaDB.write();
                    this.getInstance().commitTransaction();
                    archivoEmpresa.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException pEx)
                {
                    this.getInstance().rollbackTransaction();

                    ActionOnCatch action = pEx.PropagateToUI ? ActionOnCatch.Nothing : ActionOnCatch.ThrowException;
                    if (pEx.PropagateToUI == true)
                        archivoEmpresa.AddExternalError("CodEmpresa", pEx.Message);
                    throw new OrathorException(pEx.Message, pEx, action);
                }
                catch (Exception exc)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(exc.Message, exc);
                }
            }
        }
        public void writeArchivoEmpresaBCtl(ArchivoEmpresa archivoEmpresa)
        {
            if (this.isValidArchivoEmpresa(archivoEmpresa) == true)
            {
                try
                {
                    this.getInstance().beginTransaction();
                    Net04EmpresaArchivosDataBase archivoEmpresaDB = objectToObjectDataBase(archivoEmpresa);
                    // Insert through writeBCtl(). This is the variant both company update paths
                    // use for New files and images.
                    archivoEmpresaDB.writeBCtl();
                    this.getInstance().commitTransaction();
                    archivoEmpresa.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException pEx)
                {
                    this.getInstance().rollbackTransaction();

                    ActionOnCatch action = pEx.PropagateToUI ? ActionOnCatch.Nothing : ActionOnCatch.ThrowException;
                    if (pEx.PropagateToUI == true)
                        archivoEmpresa.AddExternalError("CodEmpresa", pEx.Message);
                    throw new OrathorException(pEx.Message, pEx, action);
                }
                catch (Exception exc)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(exc.Message, exc);
                }
            }
        }

        public void deleteArchivoEmpresa(ArchivoEmpresa archivoEmpresa)
        {
            try
            {
                // No validation runs, since the key pair is enough. On a PersistenceException the
                // action is chosen from PropagateToUI as elsewhere, but no error is attached to
                // the file.
                this.getInstance().beginTransaction();
                this.deleteArchivoEmpresaInternal(archivoEmpresa.CodEmpresa, archivoEmpresa.IdArchivo);
                this.getInstance().commitTransaction();
                archivoEmpresa.setDeleted();
            }
            catch (PersistenceException pEx)
            {
                this.getInstance().rollbackTransaction();

                ActionOnCatch action = pEx.PropagateToUI ? ActionOnCatch.Nothing : ActionOnCatch.ThrowException;
                throw new OrathorException(pEx.Message, pEx, action);
            }
            catch (Exception exc)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(exc.Message, exc);
            }
        }


        public LockingResult lockArchivoEmpresa(ArchivoEmpresa archivoEmpresa, bool bUpdate)
        {
            LockingResult result = LockingResult.UnSupported;
            try
            {
                // A successful lock leaves the transaction open with the lock held. A failure
                // rolls back and uses existsArchivoEmpresa to choose CheckFailed or Blocked.
                this.getInstance().beginTransaction();

                Net04EmpresaArchivosDataBase net04EmpresaArchivosDB = objectToObjectDataBase(archivoEmpresa);
                if (net04EmpresaArchivosDB.Lock() != true)
                {
                    this.getInstance().rollbackTransaction();
                    if (this.existsArchivoEmpresa(archivoEmpresa.CodEmpresa, archivoEmpresa.IdArchivo) != true)
                        result = LockingResult.CheckFailed;
                    else
                        result = LockingResult.Blocked;
                }
                else
                {
                    result = LockingResult.Success;
                }
            }
            catch (PersistenceException pEx)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(pEx.Message, pEx);
            }
            catch (OrathorException oEx)
            {
                this.getInstance().rollbackTransaction();
                // As with the company lock, an exception whose message contains ORA-00054 ends as
                // Blocked after the rollback. Any other OrathorException is wrapped and rethrown.
                if (oEx.Message.Contains("ORA-00054") == true)
                    result = LockingResult.Blocked;
                else
                    throw new OrathorException(oEx.Message, oEx);
            }
            catch (Exception exc)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(exc.Message, exc);
            }

            return result;
        }
        public BusinessContainer<ArchivoEmpresa> readArchivosEmpresa(String codEmpresa)
        {
            try
            {
                Net04EmpresaArchivosDataBaseContainer efBaseContainer = new Net04EmpresaArchivosDataBaseContainer(dataBaseAccess);
                // Reads all files of the company, of both types, each mapped with its Archivo
                // content and state Unchanged.
                efBaseContainer.readByEmpresa(codEmpresa);

                BusinessContainer<ArchivoEmpresa> eContainer = new BusinessContainer<ArchivoEmpresa>();
                System.Collections.IEnumerator efDataBaseEnum = efBaseContainer.GetEnumerator();
                while (efDataBaseEnum.MoveNext() == true)
                {
                    Net04EmpresaArchivosDataBase objEmpArchivoBase = (Net04EmpresaArchivosDataBase)efDataBaseEnum.Current;
                    eContainer.Add(this.objectDataBaseToObject(objEmpArchivoBase));
                }
                return eContainer;
            }
            catch (PersistenceException pEx)
            {
                throw new OrathorException(pEx.Message, pEx);
            }
            catch (Exception exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
        }

        public BusinessContainer<ArchivoEmpresa> readArchivosEmpresaByTipo(String codEmpresa, bool imagen)
        {
            try
            {
                Net04EmpresaArchivosDataBaseContainer efBaseContainer = new Net04EmpresaArchivosDataBaseContainer(dataBaseAccess);
                // imagen is passed to the container as a flag. ReadEmpresaArchivoByCodigoAndTipo
                // filters by a type string instead, which this class calls with "Imagen" or
                // "Otros".
                efBaseContainer.readArchivosEmpresaByTipo(codEmpresa, imagen);

                BusinessContainer<ArchivoEmpresa> eContainer = new BusinessContainer<ArchivoEmpresa>();
                System.Collections.IEnumerator efDataBaseEnum = efBaseContainer.GetEnumerator();
                while (efDataBaseEnum.MoveNext() == true)
                {
                    Net04EmpresaArchivosDataBase objEmpArchivoBase = (Net04EmpresaArchivosDataBase)efDataBaseEnum.Current;
                    eContainer.Add(this.objectDataBaseToObject(objEmpArchivoBase));
                }
                return eContainer;
            }
            catch (PersistenceException pEx)
            {
                throw new OrathorException(pEx.Message, pEx);
            }
            catch (Exception exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
        }
        /// <summary>
        /// Lee los archivos de la empresa por el codigo de la empresa y por el tipo
        /// </summary>
        /// <param name="codigo"></param>
        /// <param name="tipo"></param>
        /// <returns></returns>
        public BusinessContainer<ArchivoEmpresa> ReadEmpresaArchivoByCodigoAndTipo(string codigo, string tipo)
        {
            try
            {
                Net04EmpresaArchivosDataBaseContainer efBaseContainer = new Net04EmpresaArchivosDataBaseContainer(dataBaseAccess);
                // setCamposAdicionalesEmpresaBCtl calls this method twice per company, once per
                // type string, to fill Imagenes and Archivos.
                efBaseContainer.readByCodEmpresaAndTipo(codigo, tipo);

                BusinessContainer<ArchivoEmpresa> eContainer = new BusinessContainer<ArchivoEmpresa>();
                System.Collections.IEnumerator efDataBaseEnum = efBaseContainer.GetEnumerator();
                while (efDataBaseEnum.MoveNext() == true)
                {
                    Net04EmpresaArchivosDataBase objEmpArchivoBase = (Net04EmpresaArchivosDataBase)efDataBaseEnum.Current;
                    eContainer.Add(this.objectDataBaseToObject(objEmpArchivoBase));
                }
                return eContainer;
            }
            catch (PersistenceException pEx)
            {
                throw new OrathorException(pEx.Message, pEx);
            }
            catch (Exception exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
        }

        private ArchivoEmpresa objectDataBaseToObject(Net04EmpresaArchivosDataBase net04EmpresaArchivosDataBase)
        {
            ArchivoEmpresa objArchivoEmpresa = new ArchivoEmpresa();

            objArchivoEmpresa.CodEmpresa = net04EmpresaArchivosDataBase.getEMIBCOD();
            objArchivoEmpresa.IdArchivo = net04EmpresaArchivosDataBase.getIDARCHIVO();
            objArchivoEmpresa.Tipo = net04EmpresaArchivosDataBase.getTIPO();
            objArchivoEmpresa.Nombre = net04EmpresaArchivosDataBase.getNOMBRE();
            objArchivoEmpresa.Descripcion = net04EmpresaArchivosDataBase.getDESCRIPCION();
            objArchivoEmpresa.IdTipoArchivo = net04EmpresaArchivosDataBase.getIDTIPOARCHIVO();
            objArchivoEmpresa.FechaVencimiento = net04EmpresaArchivosDataBase.getFECHAVENCIMIENTO();
            // PorDefecto is true only for the exact "S". Archivo is copied for every row, so each
            // list read here also loads the stored file contents.
            objArchivoEmpresa.PorDefecto = net04EmpresaArchivosDataBase.getPORDEFECTO().Equals("S") ? true : false;
            objArchivoEmpresa.Archivo = net04EmpresaArchivosDataBase.getARCHIVO();
            objArchivoEmpresa.Size_KB = net04EmpresaArchivosDataBase.getSIZE_KB();
            objArchivoEmpresa.PersistenceState = PersistenceStateEnum.Unchanged;
            return objArchivoEmpresa;
        }
        private Net04EmpresaArchivosDataBase objectToObjectDataBase(ArchivoEmpresa archivoEmpresa)
        {
            Net04EmpresaArchivosDataBase net04EmpresaArchivosDataBase = new Net04EmpresaArchivosDataBase(dataBaseAccess);

            net04EmpresaArchivosDataBase.setEMIBCOD(archivoEmpresa.CodEmpresa);
            net04EmpresaArchivosDataBase.setIDARCHIVO(archivoEmpresa.IdArchivo);
            net04EmpresaArchivosDataBase.setTIPO(archivoEmpresa.Tipo);
            net04EmpresaArchivosDataBase.setNOMBRE(archivoEmpresa.Nombre);
            net04EmpresaArchivosDataBase.setDESCRIPCION(archivoEmpresa.Descripcion);
            net04EmpresaArchivosDataBase.setIDTIPOARCHIVO(archivoEmpresa.IdTipoArchivo);
            net04EmpresaArchivosDataBase.setFECHAVENCIMIENTO(archivoEmpresa.FechaVencimiento);
            // Inverse of the reader: PorDefecto becomes "S" or "N", and all other fields,
            // including the CodEmpresa and IdArchivo key, are passed through unchanged.
            net04EmpresaArchivosDataBase.setPORDEFECTO(archivoEmpresa.PorDefecto ? "S" : "N");
            net04EmpresaArchivosDataBase.setARCHIVO(archivoEmpresa.Archivo);
            net04EmpresaArchivosDataBase.setSIZE_KB(archivoEmpresa.Size_KB);
            return net04EmpresaArchivosDataBase;
        }

        #endregion
    }
}
