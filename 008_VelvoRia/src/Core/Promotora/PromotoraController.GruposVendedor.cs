/*
 * Converts reservation and seller-group business objects to and from their persistence records,
 * and provides the seller-group operations of PromotoraController: existence check, reads,
 * counting, paged and text-filtered listing, update, write, delete, locking, and the deposit
 * amount. Each single-record operation builds a PromGruVDataBase keyed by promotion code and group
 * code, while list operations fill a PromGruVDataBaseContainer and convert each record back
 * through objectDataBaseToObject. Update, write, delete and lock run inside a transaction obtained
 * from getInstance(), which is rolled back before an error is rethrown; reads open no transaction.
 * Failures leave as OrathorException wrapping the original exception. getImporteSeñal combines
 * readGrupoVendedor with getPrecioVentaReserva to price a reservation deposit.
 */
using System;
using System.Collections.Generic;
using System.Collections;


using VelvoRia.Core.Util;
using VelvoRia.Persistence.Promotora;
using VelvoRia.Persistence;
using VelvoRia.Utils.Enums;

namespace VelvoRia.Core.Promotora
{

    internal partial class PromotoraController : BaseController
    {

        #region CONVERSORES

        ///CONVERSORES ReservasDataBase 
        private ReservasDataBase objectToObjectDataBase(ReservaLinea reservas)
        {
            // Copies the fields of a ReservaLinea into a new ReservasDataBase bound to the
            // controller's dataBaseAccess, one setter per property. Nothing is read or written
            // here, so the caller decides whether the returned record is written, updated or
            // locked. A property added to ReservaLinea is not persisted until a matching setter
            // call is added to this list.
            ReservasDataBase reservasDataBase = new ReservasDataBase(dataBaseAccess);

            reservasDataBase.setEMIBCOD(reservas.CodigoEmpresa);
            reservasDataBase.setRENRO(reservas.NumeroReserva);
            reservasDataBase.setREREN(reservas.NumeroRenovacion);
            reservasDataBase.setREPRCOD(reservas.CodigoProducto);
            reservasDataBase.setREULTXT(reservas.UltimaLinea);
            reservasDataBase.setRECIFEC(reservas.FechaCita);

            reservasDataBase.setRENROVTONU(reservas.NumeroVtoNuevo);
            reservasDataBase.setREINTFIN(reservas.InteresFinanciamiento);
            reservasDataBase.setREIVA(reservas.Iva);
            reservasDataBase.setREF2ULT(reservas.UltimaRenovacionF2);
            reservasDataBase.setREF2BANC(reservas.BancoF2);
            reservasDataBase.setREF2AGEC(reservas.AgenciaF2);
            reservasDataBase.setREF2CTA(reservas.CuentaF2);
            reservasDataBase.setREMODFEC(reservas.FechaModificacion);
            reservasDataBase.setREF2DC(reservas.DigitoControlF2);

            reservasDataBase.setREULTI(reservas.NumeroUltimoTitular);
            reservasDataBase.setREEST(reservas.EstadoReserva);
            reservasDataBase.setREFFIN(reservas.FechaFinValidez);
            reservasDataBase.setREULAB1(reservas.NumeroUltimaLineaAbono);
            reservasDataBase.setREIMPIND(reservas.ImporteIndemnizacion);
            reservasDataBase.setREULPRO(reservas.UltimaLineaProvision);
            reservasDataBase.setREF4IMP(reservas.ImporteApartirEntrega);
            reservasDataBase.setREF4ULT(reservas.UltimaRenovacionF4);
            reservasDataBase.setREF4BANC(reservas.BancoF4);
            reservasDataBase.setREF4AGEC(reservas.AgenciaF4);
            reservasDataBase.setREF4CTA(reservas.CuentaF4);
            reservasDataBase.setREF4DC(reservas.DigitoControlF4);

            reservasDataBase.setREULSE(reservas.UltimaSenal);
            reservasDataBase.setREFREV(reservas.FechaReserva);
            reservasDataBase.setREVCOD(reservas.Vendedor);
            reservasDataBase.setREPRPVP(reservas.PrecioProducto);
            reservasDataBase.setRESCR(reservas.EstadoEscritura);
            reservasDataBase.setRECDIR(reservas.DireccionCorrespondencia);
            reservasDataBase.setRECCP(reservas.CPostalCorrespondencia);
            reservasDataBase.setRESERFCON(reservas.SerieFacturaContado);
            reservasDataBase.setRENROFCON(reservas.NumeroFacturaContado);
            reservasDataBase.setREULCO(reservas.ReUlCo);
            reservasDataBase.setRETIPCON(reservas.TipoContabilizacion);
            reservasDataBase.setRESERFHI(reservas.SerieFacturaHipoteca);
            reservasDataBase.setRENROFHI(reservas.NumeroFacturaHipoteca);
            reservasDataBase.setRESERFF4(reservas.SerieFacturaLF4);
            reservasDataBase.setRENROFF4(reservas.NumeroFacturaLF4);
            reservasDataBase.setREF4SUB(reservas.ImporteSubvenciones);
            reservasDataBase.setREF4FESC(reservas.ImporteFirmaEscritura);
            reservasDataBase.setREF5ULT(reservas.UltimoRecibo);
            reservasDataBase.setREF5BANC(reservas.BancoF5);
            reservasDataBase.setREF5AGEC(reservas.AgenciaF5);
            reservasDataBase.setREF5CTA(reservas.CuentaF5);
            reservasDataBase.setREF5DC(reservas.DigitoControlF5);
            reservasDataBase.setREF5FIIMP(reservas.ImporteFianza);
            reservasDataBase.setREF5FIFEC(reservas.FechaFianza);
            reservasDataBase.setREF5PSUBV(reservas.PorcentajeSubvencion);
            reservasDataBase.setRETIP(reservas.TipoReserva);
            reservasDataBase.setRECOTIP(reservas.ContratoTipo);
            reservasDataBase.setRECILUG(reservas.LugarCita);
            reservasDataBase.setRECIHOR(reservas.HoraCita);
            reservasDataBase.setREF1IMP(reservas.ImporteFirma);
            reservasDataBase.setREOBS(reservas.Observaciones);

            reservasDataBase.setREAHFINI(reservas.FechaInicioAnticipoHipoteca);
            reservasDataBase.setREAHFFIN(reservas.FechaFinAnticipoHipoteca);
            reservasDataBase.setREAHPDTO(reservas.PorcDctoAnticipoHIpoteca);
            reservasDataBase.setREAHPPEN(reservas.PorcPenalizacionAnticipoHIpoteca);
            reservasDataBase.setREAHIMPDTO(reservas.ImporteDtoAnticipoHipoteca);
            reservasDataBase.setREAHIMPPEN(reservas.ImportePenalizacionAnticipoHipoteca);
            reservasDataBase.setREAHIMP(reservas.ImporteAnticipoHipoteca);

            reservasDataBase.setREINDEM(reservas.Indemnizacion);
            reservasDataBase.setREULPA(reservas.UltimoPago);
            reservasDataBase.setRETIPRET(reservas.TipoRetencion);
            reservasDataBase.setREPROVRET(reservas.ProvinciaRetencion);
            reservasDataBase.setREPORRET(reservas.PorcentajeRetencion);
            reservasDataBase.setRECGIBI(reservas.SeCobraIBI);
            reservasDataBase.setRECGCOM(reservas.SeCobraComunidad);
            reservasDataBase.setRECGOTR(reservas.SeCobraOtros);
            reservasDataBase.setRESUBALQ(reservas.SeAplicaSubvencion);
            reservasDataBase.setREFICO(reservas.FechaInicioContrato);
            reservasDataBase.setREFFCO(reservas.FechaFinContrato);
            reservasDataBase.setREFACT(reservas.FechaActIPCPorcSubvencion);
            reservasDataBase.setRETCALC(reservas.TipoCalculoCuotasAlquiler);
            reservasDataBase.setRENMEN(reservas.NumeroMensualidadesFianza);
            reservasDataBase.setRETCOB(reservas.TipoCobro);
            reservasDataBase.setRECOBMEN(reservas.CobroMensualidad);
            reservasDataBase.setREFPALQ(reservas.FormaPagoAlquiler);
            reservasDataBase.setREIVAIBI(reservas.SeAplicaIvaIBI);
            reservasDataBase.setREIVACOM(reservas.SeAplicaIvaCom);
            reservasDataBase.setREIVAOTR(reservas.SeAplicaIvaOtrosGastos);
            reservasDataBase.setREIPCULTM(reservas.IPCUltimoMesActualizado);
            reservasDataBase.setREALBAN(reservas.BancoDom);
            reservasDataBase.setREALAGE(reservas.AgenciaDom);
            reservasDataBase.setREALDC(reservas.DigitoControlDom);
            reservasDataBase.setREALCTA(reservas.CuentaDom);
            reservasDataBase.setRECITES(reservas.FechaCitaciónFirmaEscritura);
            reservasDataBase.setREANALQ(reservas.FechaAnulaciónAlquiler);

            reservasDataBase.setREGRUVEN(reservas.CodigoGrupoVendedor);
            reservasDataBase.setCODIGOTERMINACION(reservas.CodigoTerminacion);

            return reservasDataBase;
        }
        #endregion

        #region GRUPOS_VENDEDOR

        /// <summary>
        /// Returns a GrupoVendedor with no fields assigned. Unlike objectDataBaseToObject, it does
        /// not mark the object Permanent, so its PersistenceState is whatever the GrupoVendedor
        /// constructor sets.
        /// </summary>
        public GrupoVendedor createGrupoVendedor()
        {
            return new GrupoVendedor();
        }

        public bool existsGrupoVendedor(string codigoPromocion, string codigoGrupo)
        {
            try
            {
                // Only the two key fields are set before exists(), so the check concerns the
                // promotion code and group code pair alone; no transaction is opened for it.
                PromGruVDataBase dataBase = new PromGruVDataBase(dataBaseAccess);
                dataBase.setPROMCOD(codigoPromocion);
                dataBase.setPROMGRUVEN(codigoGrupo);

                return dataBase.exists();
            }
            catch (PersistenceException persEx)
            {
                // Both catches rewrap with the same message and keep the original as the inner
                // exception, so callers only need to handle OrathorException.
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception Ex)
            {
                // This general catch also receives an OrathorException thrown inside the try and
                // wraps it one level deeper.
                throw new OrathorException(Ex.Message, Ex);
            }
        }

        public GrupoVendedor readGrupoVendedor(string codigoPromocion, string codigoGrupo)
        {
            try
            {
                PromGruVDataBase dataBase = new PromGruVDataBase(dataBaseAccess);
                dataBase.setPROMCOD(codigoPromocion);
                dataBase.setPROMGRUVEN(codigoGrupo);

                // When no row matches the key, the method returns null instead of throwing;
                // getImporteSeñal depends on this to treat a missing group as a zero amount.
                if (!dataBase.read())
                    return null;

                GrupoVendedor grupoVendedor = objectDataBaseToObject(dataBase);
                return grupoVendedor;
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception Ex)
            {
                throw new OrathorException(Ex.Message, Ex);
            }
        }

        public int countGrupoVendedorByFilter(string searchText)
        {
            try
            {
                PromGruVDataBaseContainer dataBaseContainer = new PromGruVDataBaseContainer(dataBaseAccess);
                // Takes the same filter text as readGrupoVendedorByFilterPagination, so the two
                // calls can be paired to count matches and then fetch one page of them.
                return dataBaseContainer.countByFilter(searchText);
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception Ex)
            {
                throw new OrathorException(Ex.Message, Ex);
            }
        }

        public BusinessContainer<GrupoVendedor> readGrupoVendedorByFilterPagination(string searchText, int begin, int end)
        {
            try
            {
                PromGruVDataBaseContainer dataBaseContainer = new PromGruVDataBaseContainer(dataBaseAccess);
                // begin and end are passed on unchanged; whether they are inclusive, or counted
                // from zero or one, is decided by readByFilterAndPagination.
                dataBaseContainer.readByFilterAndPagination(searchText, begin, end);

                BusinessContainer<GrupoVendedor> businessContainer = new BusinessContainer<GrupoVendedor>();
                // The enumerator is non-generic, so each item is cast back to PromGruVDataBase.
                // Each converted item comes back marked Permanent.
                IEnumerator enumerator = dataBaseContainer.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    PromGruVDataBase promGruVDataBase = (PromGruVDataBase)enumerator.Current;
                    businessContainer.Add(objectDataBaseToObject(promGruVDataBase));
                }

                return businessContainer;
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception Ex)
            {
                throw new OrathorException(Ex.Message, Ex);
            }
        }

        public void updateGrupoVendedor(GrupoVendedor grupoVendedor)
        {
            // When IsValid is false, the method returns without writing, throwing or changing
            // PersistenceState. A caller therefore cannot tell a rejected object from a saved one
            // except by checking validity itself.
            if (isValidGrupoVendedor(grupoVendedor))
            {
                try
                {
                    // Building the record and calling update() both happen inside the transaction,
                    // so a failure in either is rolled back before the exception is rewrapped.
                    getInstance().beginTransaction();

                    PromGruVDataBase promGruVDataBase = objectToObjectDataBase(grupoVendedor);
                    promGruVDataBase.update();

                    getInstance().commitTransaction();

                    // The state is set only after the commit, so an object whose update failed
                    // keeps its previous PersistenceState.
                    grupoVendedor.PersistenceState = PersistenceStateEnum.Permanent;
                }
                catch (PersistenceException persEx)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(persEx.Message, persEx);
                }
                catch (Exception Ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(Ex.Message, Ex);
                }
            }
        }

        public void writeGrupoVendedor(GrupoVendedor grupoVendedor)
        {
            if (isValidGrupoVendedor(grupoVendedor))
            {
                try
                {
                    getInstance().beginTransaction();

                    PromGruVDataBase promGruVDataBase = objectToObjectDataBase(grupoVendedor);
                    // Calls write() where updateGrupoVendedor calls update(); the validation,
                    // transaction and state steps are otherwise the same.
                    promGruVDataBase.write();

                    getInstance().commitTransaction();

                    grupoVendedor.PersistenceState = PersistenceStateEnum.Permanent;
                }
                catch (PersistenceException persEx)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(persEx.Message, persEx);
                }
                catch (Exception Ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(Ex.Message, Ex);
                }
            }
        }

        public bool isValidGrupoVendedor(GrupoVendedor grupoVendedor)
        {
            // No null check is made, so a null argument throws from the IsValid call. In
            // updateGrupoVendedor and writeGrupoVendedor this call sits outside the try, so that
            // exception is not wrapped.
            return grupoVendedor.IsValid();
        }

        public void deleteGrupoVendedor(string codigoPromocion, string codigoGrupo)
        {
            try
            {
                getInstance().beginTransaction();

                PromGruVDataBase dataBase = new PromGruVDataBase(dataBaseAccess);
                dataBase.setPROMCOD(codigoPromocion);
                dataBase.setPROMGRUVEN(codigoGrupo);
                // Deletes by key alone, with no field values. The outcome of delete() is not
                // inspected, so a missing row is reported only if delete() itself throws.
                dataBase.delete();

                getInstance().commitTransaction();
            }
            catch (PersistenceException persEx)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception Ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(Ex.Message, Ex);
            }
        }

        public void deleteGrupoVendedor(GrupoVendedor grupoVendedor)
        {
            // setDeleted runs only after the keyed delete has committed. If the delete throws,
            // that line is not reached and the object keeps its current state.
            this.deleteGrupoVendedor(grupoVendedor.CodigoPromocion, grupoVendedor.CodigoGrupo);
            grupoVendedor.setDeleted();
        }

        public LockingResult lockGrupoVendedor(GrupoVendedor grupoVendedor, Boolean bUpdate)
        {
            // A successful Lock() yields NotLocked. A failed Lock() rolls back, then uses
            // existsGrupoVendedor to tell a removed row (LockedObjectHasBeenDeleted) from a
            // changed one (LockedObjectHasBeenUpdated).
            LockingResult result = LockingResult.LockingError;

            try
            {
                getInstance().beginTransaction();

                // The record carries all of the caller's current field values alongside the key,
                // so Lock() receives the caller's copy of the data, not only its identity.
                PromGruVDataBase promGruVDataBase = objectToObjectDataBase(grupoVendedor);

                if (!promGruVDataBase.Lock())
                {
                    // The transaction is rolled back first, so existsGrupoVendedor runs with none
                    // of this method's transactions open.
                    getInstance().rollbackTransaction();

                    if (!this.existsGrupoVendedor(grupoVendedor.CodigoPromocion, grupoVendedor.CodigoGrupo))
                    {
                        result = LockingResult.LockedObjectHasBeenDeleted;
                    }
                    else
                    {
                        result = LockingResult.LockedObjectHasBeenUpdated;
                    }
                }
                else
                {

                    // On this path the transaction begun above is neither committed nor rolled
                    // back here. It stays open after the method returns, and ending it is left to
                    // later calls.
                    result = LockingResult.NotLocked;
                }
            }
            catch (PersistenceException persEx)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (OrathorException ex)
            {
                // This catch also receives a failure from existsGrupoVendedor, which happens after
                // the rollback in the try, so rollbackTransaction can run twice on that path.
                getInstance().rollbackTransaction();
                // ORA-00054 is Oracle's resource-busy error for a lock request that does not wait.
                // A message containing it becomes LockedObjectHasBeenUpdated instead of an
                // exception; any other OrathorException is wrapped again and rethrown.
                if (!ex.Message.Contains("ORA-00054")) //error de ntWait=0
                {
                    throw new OrathorException(ex.Message, ex);
                }
                result = LockingResult.LockedObjectHasBeenUpdated;
            }
            catch (Exception Ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(Ex.Message, Ex);
            }

            return result;
        }

        public BusinessContainer<GrupoVendedor> readGrupoVendedor(string searchText, int rows)
        {
            try
            {
                PromGruVDataBaseContainer dataBaseContainer = new PromGruVDataBaseContainer(dataBaseAccess);

                // The search text and row count go straight to readByDesc, which decides both the
                // matching and the limit. The loop below converts records exactly as the paged
                // read does.
                dataBaseContainer.readByDesc(searchText, rows);

                BusinessContainer<GrupoVendedor> businessContainer = new BusinessContainer<GrupoVendedor>();
                IEnumerator enumerator = dataBaseContainer.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    PromGruVDataBase promGruVDataBase = (PromGruVDataBase)enumerator.Current;
                    businessContainer.Add(objectDataBaseToObject(promGruVDataBase));
                }

                return businessContainer;
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception Ex)
            {
                throw new OrathorException(Ex.Message, Ex);
            }
        }

        public String[][] getGrupoVendedorByDesc(string searchText, int rows)
        {
            try
            {
                PromGruVDataBaseContainer dataBaseContainer = new PromGruVDataBaseContainer(dataBaseAccess);
                dataBaseContainer.readByDesc(searchText, rows);

                // The outer array is sized from Count before enumerating, and each record fills
                // slot i in turn. This relies on Count equalling the number of items the
                // enumerator yields; for example, three records give a 3-by-10 jagged array.
                String[][] strData = new String[dataBaseContainer.Count][];                
                int i = 0;
                IEnumerator enumerator = dataBaseContainer.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    PromGruVDataBase promGruVDataBase = (PromGruVDataBase)enumerator.Current;
                    // The ten columns follow the order of objectDataBaseToObject: promotion code,
                    // group code, then the eight data fields. The non-string values are converted
                    // with ToString, while columns 6 and 8 are stored as returned.
                    String[] strRow = new String[10];
                    strRow[0] = promGruVDataBase.getPROMCOD();
                    strRow[1] = promGruVDataBase.getPROMGRUVEN();
                    strRow[2] = promGruVDataBase.getPROMENTMIN().ToString();
                    strRow[3] = promGruVDataBase.getPROMFIIMIN().ToString();
                    strRow[4] = promGruVDataBase.getPROMPLAMAX().ToString();
                    strRow[5] = promGruVDataBase.getPROMGRUCOM().ToString();
                    strRow[6] = promGruVDataBase.getPROMGRUCOT();
                    strRow[7] = promGruVDataBase.getPROMGRURES().ToString();
                    strRow[8] = promGruVDataBase.getPROMGRURET();
                    strRow[9] = promGruVDataBase.getPROMGRUVAL().ToString();
                    strData[i] = strRow;
                    i ++;
                }

                return strData;
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception Ex)
            {
                throw new OrathorException(Ex.Message, Ex);
            }
        }

        public String[][] getKeysGrupoVendedor()
        {
            try
            {
                PromGruVDataBaseContainer dataBaseContainer = new PromGruVDataBaseContainer(dataBaseAccess);
                // readByDesc is called with empty search text and 0 rows; which records that
                // selects is decided by readByDesc. Each resulting row holds only the two key
                // columns, promotion code first and group code second.
                dataBaseContainer.readByDesc(String.Empty, 0);

                String[][] strData = new String[dataBaseContainer.Count][];
                int i = 0;
                IEnumerator enumerator = dataBaseContainer.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    PromGruVDataBase promGruVDataBase = (PromGruVDataBase)enumerator.Current;
                    String[] strRow = new String[2];
                    strRow[0] = promGruVDataBase.getPROMCOD();
                    strRow[1] = promGruVDataBase.getPROMGRUVEN();
                    strData[i] = strRow;
                    i++;
                }

                return strData;
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception Ex)
            {
                throw new OrathorException(Ex.Message, Ex);
            }
        }

        private GrupoVendedor objectDataBaseToObject(PromGruVDataBase promGruVDataBase)
        {
            GrupoVendedor grupoVendedor = new GrupoVendedor();
            grupoVendedor.CodigoPromocion = promGruVDataBase.getPROMCOD();
            grupoVendedor.CodigoGrupo = promGruVDataBase.getPROMGRUVEN();
            grupoVendedor.PorcentajeEntradaMin = promGruVDataBase.getPROMENTMIN();
            grupoVendedor.PorcentajeFase2Min = promGruVDataBase.getPROMFIIMIN();
            grupoVendedor.PlazoMaximoFase = promGruVDataBase.getPROMPLAMAX();
            grupoVendedor.Comision = promGruVDataBase.getPROMGRUCOM();
            grupoVendedor.Tipo = promGruVDataBase.getPROMGRUCOT();
            grupoVendedor.ReservaMinima = promGruVDataBase.getPROMGRURES();
            grupoVendedor.TipoRetencion = promGruVDataBase.getPROMGRURET();
            grupoVendedor.ValidezReserva = promGruVDataBase.getPROMGRUVAL();
            // Every object built here is marked Permanent, the same state that update and write
            // assign after a successful commit.
            grupoVendedor.PersistenceState = PersistenceStateEnum.Permanent;
            return grupoVendedor;
        }

        private PromGruVDataBase objectToObjectDataBase(GrupoVendedor grupoVendedor)
        {
            // Builds an unsaved record holding both keys and all eight data fields. It is the
            // shared input for update, write and Lock, so a field left out here would be dropped
            // by all three.
            PromGruVDataBase promGruVDataBase = new PromGruVDataBase(dataBaseAccess);
            promGruVDataBase.setPROMCOD(grupoVendedor.CodigoPromocion);
            promGruVDataBase.setPROMGRUVEN(grupoVendedor.CodigoGrupo);
            promGruVDataBase.setPROMENTMIN(grupoVendedor.PorcentajeEntradaMin);
            promGruVDataBase.setPROMFIIMIN(grupoVendedor.PorcentajeFase2Min);
            promGruVDataBase.setPROMPLAMAX(grupoVendedor.PlazoMaximoFase);
            promGruVDataBase.setPROMGRUCOM(grupoVendedor.Comision);
            promGruVDataBase.setPROMGRUCOT(grupoVendedor.Tipo);
            promGruVDataBase.setPROMGRURES(grupoVendedor.ReservaMinima);
            promGruVDataBase.setPROMGRURET(grupoVendedor.TipoRetencion);
            promGruVDataBase.setPROMGRUVAL(grupoVendedor.ValidezReserva);
            return promGruVDataBase;
        }

        public Decimal getImporteSeñal(string codigoPromocion, string codigoGrupo, string codigoProducto)
        {
            // Returns the deposit for a product in a seller group. The result is 0 when the group
            // is missing, ReservaMinima itself when that is 0 or TipoRetencion is "#", and a
            // percentage of the product's sale price when TipoRetencion is "%"; any other
            // TipoRetencion gives 0.
            Decimal importe = 0;
            Decimal precioVenta = 0;
            

            GrupoVendedor grupoVendedor = readGrupoVendedor(codigoPromocion, codigoGrupo);

            if (grupoVendedor != null)
            {
                // A zero minimum is returned before TipoRetencion is examined, so a group with
                // ReservaMinima 0 never calls getPrecioVentaReserva.
                if (grupoVendedor.ReservaMinima == 0)
                    return grupoVendedor.ReservaMinima;

                // Trim() lets a padded value such as "# " still match. The repeated ReservaMinima
                // != 0 test always holds here, because zero has already returned.
                if (grupoVendedor.ReservaMinima != 0 && grupoVendedor.TipoRetencion.Trim() == "#")
                    return grupoVendedor.ReservaMinima;

                if (grupoVendedor.ReservaMinima != 0 && grupoVendedor.TipoRetencion.Trim() == "%")
                {
                    precioVenta = getPrecioVentaReserva(codigoProducto);
                    // For example, ReservaMinima 10 with precioVenta 150000 gives 10 * 150000 /
                    // 100 = 15000.00, and 2.5 with 1234.57 gives 30.86425, which rounds to 30.86.
                    // Decimal.Round to two places uses banker's rounding, so an exact midpoint
                    // such as 0.125 becomes 0.12.
                    importe = Decimal.Round(grupoVendedor.ReservaMinima * precioVenta / 100, 2);
                }
            }

            // Still 0 when the group does not exist or TipoRetencion is neither "#" nor "%";
            // otherwise it holds the rounded percentage amount.
            return importe;
        }

        #endregion

    }
}
