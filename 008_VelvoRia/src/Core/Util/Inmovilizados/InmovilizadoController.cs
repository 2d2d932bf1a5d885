/*
 * Manages Inmovilizado records for the business layer: it reads them by code or by description
 * search, checks that they exist, and writes, updates, deletes and locks them through
 * InmoviliDataBase. Two mirror mappers move data between the business object and the row object:
 * objectToObjectDataBase for saves and locks, objectDataBaseToObject for reads. Write, update and
 * delete each run in a transaction on getInstance(), committed on success and rolled back on
 * failure. For writes and deletes, a PersistenceException flagged PropagateToUI becomes an
 * ExternalLogic error that can be shown against the Codigo field.
 */
using System;
using System.Collections.Generic;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Inmovilizados;
using VelvoRia.Utils.Enums;

namespace VelvoRia.Core.Util.Inmovilizados
{
    /// <summary>
    /// Every method works through the dataBaseAccess and getInstance() inherited from
    /// BaseController. The row objects and transactions here all share that one connection context.
    /// </summary>
    class InmovilizadoController : BaseController
    {
        public InmovilizadoController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
        }

        /// <summary>
        /// Returns a new Inmovilizado without touching the database. Nothing here sets its
        /// PersistenceState, so the object keeps whatever its constructor gives it.
        /// </summary>
        public Core.Inmovilizados.Inmovilizado createInmovilizado()
        {
            return new Core.Inmovilizados.Inmovilizado();
        }

        /// <summary>
        /// Sets only the code on a new row object and asks it whether a matching row exists. Any
        /// failure is rethrown as OrathorException, and lockInmovilizado relies on that type in its
        /// own handler.
        /// </summary>
        public Boolean existsInmovilizado(String codigo)
        {
            try
            {
                InmoviliDataBase objInmoviliDataBase = new InmoviliDataBase(dataBaseAccess);

                objInmoviliDataBase.setInmCod(codigo);

                return objInmoviliDataBase.exists();
            }
            catch (PersistenceException exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        
        /// <summary>
        /// Returns null when read() reports no row for the code; otherwise it returns a fully
        /// mapped object. Callers must check for null before using the result.
        /// </summary>
        public Core.Inmovilizados.Inmovilizado readInmovilizado(String codigo)
        {
            try
            {
                InmoviliDataBase objInmoviliDataBase = new InmoviliDataBase(dataBaseAccess);

                objInmoviliDataBase.setInmCod(codigo);

                Boolean result = objInmoviliDataBase.read();

                if (!result)
                {
                    return null;
                }
                else
                {
                    Core.Inmovilizados.Inmovilizado objInmovilizado = objectDataBaseToObject(objInmoviliDataBase);

                    return objInmovilizado;
                }
            }
            catch (PersistenceException exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }




        /// <summary>
        /// This overload searches by description text instead of by code. It returns an empty
        /// container rather than null when nothing matches, and passes searchText and rows
        /// unchanged to readByDesc.
        /// </summary>
        public BusinessContainer<Core.Inmovilizados.Inmovilizado> readInmovilizado(String searchText, int rows)
        {
            try
            {
                InmoviliDataBaseContainer objInmoviliDataBaseContainer = new InmoviliDataBaseContainer(dataBaseAccess);

                objInmoviliDataBaseContainer.readByDesc(searchText, rows);

                BusinessContainer<Core.Inmovilizados.Inmovilizado> objBusinessContainer = new BusinessContainer<Core.Inmovilizados.Inmovilizado>();

                System.Collections.IEnumerator enumInmoviliDataBase = objInmoviliDataBaseContainer.GetEnumerator();

                while (enumInmoviliDataBase.MoveNext())
                {
                    // Entries come from the untyped enumerator, so they are cast. A wrong type
                    // raises InvalidCastException, which ends up wrapped as OrathorException by
                    // the generic catch.
                    InmoviliDataBase objInmoviliDataBase = (InmoviliDataBase)enumInmoviliDataBase.Current;

                    objBusinessContainer.Add(objectDataBaseToObject(objInmoviliDataBase));
                }

                return objBusinessContainer;
            }
            catch (PersistenceException exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }


        /// <summary>
        /// Delegates entirely to the object's own IsValid(). updateInmovilizado and
        /// writeInmovilizado both decide whether to save on this result.
        /// </summary>
        public Boolean isValidInmovilizado(Core.Inmovilizados.Inmovilizado inmovilizado)
        {
            Boolean result = inmovilizado.IsValid();

            return result;
        }

        /// <summary>
        /// Saves changes to an existing record. If validation fails, the method returns without
        /// saving, without raising an error and without changing PersistenceState. Callers cannot
        /// tell a skipped save from a successful one except through that state.
        /// </summary>
        public void updateInmovilizado(Core.Inmovilizados.Inmovilizado inmovilizado)
        {
            if (isValidInmovilizado(inmovilizado))
            {
                try
                {
                    // The transaction opens before the row object is built and updated, so any
                    // failure after this point goes through a catch that rolls it back.
                    this.getInstance().beginTransaction();

                    InmoviliDataBase objInmoviliDataBase = objectToObjectDataBase(inmovilizado);

                    // The row object carries every mapped field, not just the changed ones, so
                    // update() receives the whole current state of the business object.
                    objInmoviliDataBase.update();

                    this.getInstance().commitTransaction();

                    // PersistenceState changes only after the commit returns. If the commit
                    // throws, the object keeps its previous state and the catch rolls back.
                    inmovilizado.PersistenceState = PersistenceStateEnum.Persisted;
                }
                catch (PersistenceException exc)
                {
                    this.getInstance().rollbackTransaction();

                    throw new OrathorException(exc.Message, exc);
                }
                catch (Exception e)
                {
                    this.getInstance().rollbackTransaction();

                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Inserts a new record and, like updateInmovilizado, does nothing when validation fails.
        /// Unlike update, a PersistenceException here can be reported to the user instead of
        /// treated as a system error.
        /// </summary>
        public void writeInmovilizado(Core.Inmovilizados.Inmovilizado inmovilizado)
        {
            if (isValidInmovilizado(inmovilizado))
            {
                try
                {
                    this.getInstance().beginTransaction();

                    InmoviliDataBase objInmoviliDataBase = objectToObjectDataBase(inmovilizado);

                    objInmoviliDataBase.write();

                    this.getInstance().commitTransaction();

                    inmovilizado.PersistenceState = PersistenceStateEnum.Persisted;
                }
                catch (PersistenceException exc)
                {
                    this.getInstance().rollbackTransaction();
                    // PropagateToUI picks the action. True gives ExternalLogic and also records
                    // the message as an error on the object's Codigo field. False gives
                    // SystemError.
                    ActionOnCatch action = exc.PropagateToUI ? ActionOnCatch.ExternalLogic : ActionOnCatch.SystemError;

                    if (exc.PropagateToUI)
                    {
                        inmovilizado.AddExternalError("Codigo", exc.Message);
                    }

                    throw new OrathorException(exc.Message, exc, action);
                }
                catch (Exception e)
                {
                    this.getInstance().rollbackTransaction();

                    // Non-persistence failures are wrapped without an action argument and attach
                    // no field error to the object.
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        


        /// <summary>
        /// Deletes by code alone, so it needs no loaded object and runs no validation. The row
        /// object carries only the code into delete().
        /// </summary>
        public void deleteInmovilizado(String codigo)
        {
            try
            {
                this.getInstance().beginTransaction();

                InmoviliDataBase objInmoviliDataBase = new InmoviliDataBase(dataBaseAccess);

                objInmoviliDataBase.setInmCod(codigo);

                objInmoviliDataBase.delete();

                this.getInstance().commitTransaction();
            }
            catch (PersistenceException exc)
            {
                this.getInstance().rollbackTransaction();
                // The action is chosen as in writeInmovilizado, but no field error is attached
                // because there is no business object here. The object overload below adds that
                // error from the action.
                ActionOnCatch action = exc.PropagateToUI ? ActionOnCatch.ExternalLogic : ActionOnCatch.SystemError;

                throw new OrathorException(exc.Message, exc, action);
            }
            catch (Exception e)
            {
                this.getInstance().rollbackTransaction();

                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Deletes through the code-based overload, then marks the object deleted. setDeleted runs
        /// only if that call returned without throwing.
        /// </summary>
        public void deleteInmovilizado(Core.Inmovilizados.Inmovilizado inmovilizado)
        {
            try
            {
                this.deleteInmovilizado(inmovilizado.Codigo);
                inmovilizado.setDeleted();
            }
            catch (OrathorException e)
            {
                // ExternalLogic means the code-based overload saw a PersistenceException flagged
                // PropagateToUI. Only then is the message added to the Codigo field. The exception
                // is rethrown in both cases.
                if (e.Action == ActionOnCatch.ExternalLogic)
                {
                    inmovilizado.AddExternalError("Codigo",e.Message);
                }

                throw e;
            }
        }

        /// <summary>
        /// Tries to lock the record's row inside a new transaction and reports why it failed. On
        /// success the transaction is neither committed nor rolled back here, so it stays open for
        /// later work on the same instance. bUpdate is not read by this method.
        /// </summary>
        public LockingResult lockInmovilizado(Core.Inmovilizados.Inmovilizado inmovilizado, Boolean bUpdate)
        {
            LockingResult result = LockingResult.TABLE_LOCKING;

            try
            {
                this.getInstance().beginTransaction();

                InmoviliDataBase objInmoviliDataBase = objectToObjectDataBase(inmovilizado);
                

                Boolean locked = objInmoviliDataBase.Lock();

                // A false Lock() ends the transaction first. A separate existence check then tells
                // the two failure cases apart.
                if (!locked)
                {
                    this.getInstance().rollbackTransaction();

                    // For example, if another session removed the record after it was loaded,
                    // existsInmovilizado returns false and the result is DELETED. If the row is
                    // still there, someone else holds it and the result is LOCKED.
                    if (!existsInmovilizado(inmovilizado.Codigo))
                    {
                        result = LockingResult.DELETED;
                    }
                    else
                    {
                        result = LockingResult.LOCKED;
                    }
                }
                else
                {
                    // SUCCEEDED is the only outcome that leaves the transaction begun above still
                    // open.
                    result = LockingResult.SUCCEEDED;
                }
            }
            catch (PersistenceException exc)
            {
                this.getInstance().rollbackTransaction();

                throw new OrathorException(exc.Message, exc);
            }
            catch (OrathorException oex)
            {
                // An OrathorException can come from existsInmovilizado, which wraps its failures
                // in one. A message containing ORA-00054, Oracle's resource-busy error, becomes a
                // LOCKED result instead of an exception. Any other message is wrapped again and
                // thrown.
                this.getInstance().rollbackTransaction();

                if (!oex.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(oex.Message, oex);
                }
                else
                {
                    result = LockingResult.LOCKED;
                }
            }
            catch (Exception e)
            {
                this.getInstance().rollbackTransaction();

                throw new OrathorException(e.Message, e);
            }

            // Reached only on the success path, after a false Lock(), or after an ORA-00054
            // message. Every other failure has already thrown.
            return result;
        }

        /// <summary>
        /// Builds a new business object from a row object by copying getters one to one, with no
        /// checks or conversion. Both read overloads use it. Unlike the mapper in
        /// NodoInformeInmovilizadoController, it does not set PersistenceState.
        /// </summary>
        private Core.Inmovilizados.Inmovilizado objectDataBaseToObject(InmoviliDataBase inmoviliDataBase)
        {
            Core.Inmovilizados.Inmovilizado objInmovilizado = new Core.Inmovilizados.Inmovilizado();

            objInmovilizado.Codigo = inmoviliDataBase.getInmCod();
            objInmovilizado.CodFamilia = inmoviliDataBase.getInFamImoCo();
            objInmovilizado.DescFamilia = inmoviliDataBase.getInFamImoDe();
            objInmovilizado.CodEmpresa = inmoviliDataBase.getInmEmpCod();
            objInmovilizado.Descripcion = inmoviliDataBase.getInmDes();
            objInmovilizado.CtrlKmHora = inmoviliDataBase.getInmCtrKH();
            objInmovilizado.KmsHoras = inmoviliDataBase.getInmKmHo();
            objInmovilizado.CodCuenta = inmoviliDataBase.getInmCtaCod();
            objInmovilizado.DescCuenta = inmoviliDataBase.getInmCtaDes();
            objInmovilizado.CodCtaAmortizacion = inmoviliDataBase.getInmCtaDCod();
            objInmovilizado.DescCtaAmortizacion = inmoviliDataBase.getInmCtaDDes();
            objInmovilizado.CodAmortAcumulada = inmoviliDataBase.getInmCtaACod();
            objInmovilizado.DescAmortAcumulada = inmoviliDataBase.getInmCtaADes();
            objInmovilizado.CodCtaResultados = inmoviliDataBase.getInmCtaRCod();
            objInmovilizado.DescCtaResultados = inmoviliDataBase.getInmCtaRDes();
            objInmovilizado.CodCtaSalidas = inmoviliDataBase.getInmCtaSCod();
            objInmovilizado.DescCtaSalidas = inmoviliDataBase.getInmCtaSDes();
            objInmovilizado.CodCtaRPos = inmoviliDataBase.getInmCtaRPos();
            objInmovilizado.DescCtaRPos = inmoviliDataBase.getInmCtaRPde();
            objInmovilizado.Result = inmoviliDataBase.getInmResult();
            objInmovilizado.Stock = inmoviliDataBase.getInmSNStock();
            objInmovilizado.TipoAmortizacion = inmoviliDataBase.getInmTipAmo();
            objInmovilizado.Estado = inmoviliDataBase.getInmStado();
            objInmovilizado.Resul = inmoviliDataBase.getInmResul();
            objInmovilizado.LineasComponentes = inmoviliDataBase.getInmLCom();
            objInmovilizado.LineasAmortizacion = inmoviliDataBase.getInmLAmo();
            objInmovilizado.CodTari = inmoviliDataBase.getTariCod();
            objInmovilizado.DescEmpresa = inmoviliDataBase.getInmEmpDen();
            objInmovilizado.PromCtaAmort = inmoviliDataBase.getInmPromCD();
            objInmovilizado.PreCtaAmort = inmoviliDataBase.getInmPreCD();
            objInmovilizado.ParCtaAmort = inmoviliDataBase.getInmParCD();
            objInmovilizado.SubCtaAmort = inmoviliDataBase.getInmSubCD();
            objInmovilizado.PromCtaSalidaPerdidas = inmoviliDataBase.getInmCSProm();
            objInmovilizado.PtoCtaSalidaPerdidas = inmoviliDataBase.getInmCSPre();
            objInmovilizado.PartidaCtaSalidaPerdidas = inmoviliDataBase.getInmCSPar();
            objInmovilizado.SubPartCtaSalidaPerdidas = inmoviliDataBase.getInmCSPSub();
            objInmovilizado.PromResultadosExtDebe = inmoviliDataBase.getInmREDProm();
            objInmovilizado.PtoResultadosExtDebe = inmoviliDataBase.getInmREDPre();
            objInmovilizado.PartidaResultadosExtDebe = inmoviliDataBase.getInmREDPar();
            objInmovilizado.SubPartResultadosExtDebe = inmoviliDataBase.getInmREDSub();
            objInmovilizado.PromResultadosExtHaber = inmoviliDataBase.getInmREHProm();
            objInmovilizado.PtoResultadosExtHaber = inmoviliDataBase.getInmREHPre();
            objInmovilizado.PartidaResultadosExtHaber = inmoviliDataBase.getInmREHPar();
            objInmovilizado.SubParResultadosExtHaber = inmoviliDataBase.getInmREHSub();
            objInmovilizado.CodSubFamilia = inmoviliDataBase.getInFamSImoC();
            objInmovilizado.DescSubFamilia = inmoviliDataBase.getInFamSImoD();
            objInmovilizado.CtaReparaciones = inmoviliDataBase.getInmCtaRep();
            objInmovilizado.DescCtaReparaciones=inmoviliDataBase.getInmCtaRepD();
            objInmovilizado.PromReparaciones = inmoviliDataBase.getInmRepProm();
            objInmovilizado.PtoReparaciones = inmoviliDataBase.getInmRepPre();
            objInmovilizado.ParReparaciones = inmoviliDataBase.getInmRepPar();
            objInmovilizado.SubReparaciones = inmoviliDataBase.getInmRepSub();
            objInmovilizado.CtaConsumos = inmoviliDataBase.getInmCtaCon();
            objInmovilizado.DescCtaConsumos = inmoviliDataBase.getInmCtaConD();
            objInmovilizado.PromConsumos = inmoviliDataBase.getInmConProm();
            objInmovilizado.PreConsumos = inmoviliDataBase.getInmConPre();
            objInmovilizado.ParConsumos = inmoviliDataBase.getInmConPar();
            objInmovilizado.SubConsumos = inmoviliDataBase.getInmConSub();
            objInmovilizado.BaseDeDatos = inmoviliDataBase.getTUniBDat();
            objInmovilizado.CodUnitario = inmoviliDataBase.getTUniCod();
            

            return objInmovilizado;
        }

        /// <summary>
        /// Mirror of objectDataBaseToObject. It creates a row object on the current dataBaseAccess
        /// and copies back the same fields that mapper reads, so write, update and lock all send
        /// the full field set. A new column must be added to both mappers, or its value is lost on
        /// the round trip.
        /// </summary>
        private InmoviliDataBase objectToObjectDataBase(Core.Inmovilizados.Inmovilizado inmovilizado)
        {
            InmoviliDataBase inmoviliDataBase = new InmoviliDataBase(dataBaseAccess);

            inmoviliDataBase.setInmCod(inmovilizado.Codigo);
            inmoviliDataBase.setInFamImoCo(inmovilizado.CodFamilia);
            inmoviliDataBase.setInFamImoDe(inmovilizado.DescFamilia);
            inmoviliDataBase.setInmEmpCod(inmovilizado.CodEmpresa);
            inmoviliDataBase.setInmDes(inmovilizado.Descripcion);
            inmoviliDataBase.setInmCtrKH(inmovilizado.CtrlKmHora);
            inmoviliDataBase.setInmKmHo(inmovilizado.KmsHoras);
            inmoviliDataBase.setInmCtaCod(inmovilizado.CodCuenta);
            inmoviliDataBase.setInmCtaDes(inmovilizado.DescCuenta);
            inmoviliDataBase.setInmCtaDCod(inmovilizado.CodCtaAmortizacion);
            inmoviliDataBase.setInmCtaDDes(inmovilizado.DescCtaAmortizacion);
            inmoviliDataBase.setInmCtaACod(inmovilizado.CodAmortAcumulada);
            inmoviliDataBase.setInmCtaADes(inmovilizado.DescAmortAcumulada);
            inmoviliDataBase.setInmCtaRCod(inmovilizado.CodCtaResultados);
            inmoviliDataBase.setInmCtaRDes(inmovilizado.DescCtaResultados);
            inmoviliDataBase.setInmCtaSCod(inmovilizado.CodCtaSalidas);
            inmoviliDataBase.setInmCtaSDes(inmovilizado.DescCtaSalidas);
            inmoviliDataBase.setInmCtaRPos(inmovilizado.CodCtaRPos);
            inmoviliDataBase.setInmCtaRPde(inmovilizado.DescCtaRPos);
            inmoviliDataBase.setInmResult(inmovilizado.Result);
            inmoviliDataBase.setInmSNStock(inmovilizado.Stock);
            inmoviliDataBase.setInmTipAmo(inmovilizado.TipoAmortizacion);
            inmoviliDataBase.setInmStado(inmovilizado.Estado);
            inmoviliDataBase.setInmResul(inmovilizado.Resul);
            inmoviliDataBase.setInmLCom(inmovilizado.LineasComponentes);
            inmoviliDataBase.setInmLAmo(inmovilizado.LineasAmortizacion);
            inmoviliDataBase.setTariCod(inmovilizado.CodTari);
            inmoviliDataBase.setInmEmpDen(inmovilizado.DescEmpresa);
            inmoviliDataBase.setInmPromCD(inmovilizado.PromCtaAmort);
            inmoviliDataBase.setInmPreCD(inmovilizado.PreCtaAmort);
            inmoviliDataBase.setInmParCD(inmovilizado.ParCtaAmort);
            inmoviliDataBase.setInmSubCD(inmovilizado.SubCtaAmort);
            inmoviliDataBase.setInmCSProm(inmovilizado.PromCtaSalidaPerdidas);
            inmoviliDataBase.setInmCSPre(inmovilizado.PtoCtaSalidaPerdidas);
            inmoviliDataBase.setInmCSPar(inmovilizado.PartidaCtaSalidaPerdidas);
            inmoviliDataBase.setInmCSPSub(inmovilizado.SubPartCtaSalidaPerdidas);
            inmoviliDataBase.setInmREDProm(inmovilizado.PromResultadosExtDebe);
            inmoviliDataBase.setInmREDPre(inmovilizado.PtoResultadosExtDebe);
            inmoviliDataBase.setInmREDPar(inmovilizado.PartidaResultadosExtDebe);
            inmoviliDataBase.setInmREDSub(inmovilizado.SubPartResultadosExtDebe);
            inmoviliDataBase.setInmREHProm(inmovilizado.PromResultadosExtHaber);
            inmoviliDataBase.setInmREHPre(inmovilizado.PtoResultadosExtHaber);
            inmoviliDataBase.setInmREHPar(inmovilizado.PartidaResultadosExtHaber);
            inmoviliDataBase.setInmREHSub(inmovilizado.SubParResultadosExtHaber);
            inmoviliDataBase.setInFamSImoC(inmovilizado.CodSubFamilia);
            inmoviliDataBase.setInFamSImoD(inmovilizado.DescSubFamilia);
            inmoviliDataBase.setInmCtaRep(inmovilizado.CtaReparaciones);
            inmoviliDataBase.setInmCtaRepD(inmovilizado.DescCtaReparaciones);
            inmoviliDataBase.setInmRepProm(inmovilizado.PromReparaciones);
            inmoviliDataBase.setInmRepPre(inmovilizado.PtoReparaciones);
            inmoviliDataBase.setInmRepPar(inmovilizado.ParReparaciones);
            inmoviliDataBase.setInmRepSub(inmovilizado.SubReparaciones);
            inmoviliDataBase.setInmCtaCon(inmovilizado.CtaConsumos);
            inmoviliDataBase.setInmCtaConD(inmovilizado.DescCtaConsumos);
            inmoviliDataBase.setInmConProm(inmovilizado.PromConsumos);
            inmoviliDataBase.setInmConPre(inmovilizado.PreConsumos);
            inmoviliDataBase.setInmConPar(inmovilizado.ParConsumos);
            inmoviliDataBase.setInmConSub(inmovilizado.SubConsumos);
            inmoviliDataBase.setTUniBDat(inmovilizado.BaseDeDatos);
            inmoviliDataBase.setTUniCod(inmovilizado.CodUnitario);
     

            return inmoviliDataBase;
        }
    }
}
