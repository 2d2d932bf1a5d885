/*
 * Computes, stores and reads acopio de necesidades rows: the quantity of each unitario or partida
 * that an obra's budget chapters and descompuestos require. Generators walk the chapter tree
 * through recursive helpers that multiply quantities down nested descompuestos, sum them per
 * resource code, merge them with fusionarAcopios and drop subcontracted types with the filtrar
 * helpers. New rows take consecutive AnCont values after the obra's stored counter and are then
 * written one transaction per row. Readers load stored rows and add description, rounded price and
 * unit of measure from the partida or unitario tables, and a DataSet builder prepares them for
 * export.
 */
using System;
using System.Collections.Generic;

using VelvoRia.Core.Instances;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Persistence.PresupuestosObra;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;
using VelvoRia.Core;
using VelvoRia.Core.Util;
using MedProduDataBase = VelvoRia.Persistence.PresupuestosObra.Mediciones.MedProduDataBase;
using CosfaolDataBaseContainer = VelvoRia.Persistence.ImputacionCostos.CosfaolDataBaseContainer;
using CosfaolDataBase = VelvoRia.Persistence.ImputacionCostos.CosfaolDataBase;
using PardescoDataBase = VelvoRia.Persistence.PresupuestosObra.Presupuestos.PardescoDataBase;
using ParUnitDataBase = VelvoRia.Persistence.PresupuestosObra.Presupuestos.ParUnitDataBase;
using PediLinDataBaseContainer = VelvoRia.Persistence.PresupuestosObra.PediLinDataBaseContainer;
using PediLinDataBase = VelvoRia.Persistence.PresupuestosObra.PediLinDataBase;

namespace VelvoRia.Core.PresupuestosObra
{
    /// <summary>
    /// AcopiodeNecesidadesController
    /// </summary>
    class AcopiodeNecesidadesController : BaseController
    {
        /// <summary>
        /// Passes the data access object and the shared attribute container to BaseController; the
        /// dataBaseAccess used by every persistence object built below is the inherited one.
        /// </summary>
        public AcopiodeNecesidadesController(DataBaseAccess dataBaseAccess,
                                             CommonAttributesContainer commonAtributes) :
            base(dataBaseAccess, commonAtributes) { }

        /// <summary>
        /// Returns a new, empty AcopiodeNecesidades; nothing is read or stored, so the caller must
        /// fill the keys before writing it.
        /// </summary>
        public AcopiodeNecesidades createAcopNece()
        {
            return new AcopiodeNecesidades();
        }

        /// <summary>
        /// Computes pending consumption per descompuesto of a budget, measured against the last
        /// certified date. For each descompuesto the pending count is the budgeted
        /// UnidadesUnidadObra minus the executed units up to that date; e.g. 100 budgeted and 40
        /// executed give 60. Nothing clamps the difference, so it goes negative when execution
        /// exceeds the budget. Rows are only collected into the returned container and nothing is
        /// stored.
        /// </summary>
        public BusinessContainer<AcopiodeNecesidades> readAcopioNecesidades(string sCodigoObra, string sCodigoPresupuesto)
        {
            // These three values are overwritten for each descompuesto rather than summed, so
            // nothing carries over from one iteration to the next.
            decimal unidadesEjecutadas = 0;
            decimal unidadesSolicitadas = 0;
            decimal resta = 0;

            MedProduDataBase medProdu = new MedProduDataBase(dataBaseAccess);

            BusinessContainer<AcopiodeNecesidades> objAcopioDescDescompuestos = new BusinessContainer<AcopiodeNecesidades>();
            // Executed units for every descompuesto are taken up to this single date, so all rows
            // share the same cut-off.
            DateTime ultimaFechaCertificada = medProdu.getUltimaFecha(sCodigoObra, sCodigoPresupuesto);

            AcopiodeNecesidades acopPartida, acopUnidDesc;

            //descompuestos
            foreach (Descompuesto objDesc in getInstance().readDescompuestos(sCodigoObra, sCodigoPresupuesto))
            {
                //Se obtiene el descompuestos las unidadesEjecutados actualizadas, sin IVA
                unidadesEjecutadas = medProdu.getDescompUnidadesEjecutadas(sCodigoObra, sCodigoPresupuesto, ultimaFechaCertificada, objDesc.Capitulo, objDesc.Contrato.ToString(), objDesc.CodigoUnidadObra);
                //Se obtiene el descompuesto las unidadesSolicitadas (Las del presupuesto, descompuestos en este caso)
                unidadesSolicitadas = objDesc.UnidadesUnidadObra;
                //Se resta para obtener las unidadesPendientes
                resta = unidadesSolicitadas - unidadesEjecutadas;

                // EsPartida 0 breaks the descompuesto into its unitarios with one row each; any
                // other value yields a single PAR row for the descompuesto itself.
                if (objDesc.EsPartida == 0)
                {
                    //Se obtiene el desglose de cada descompuesto, para de los unitarios, obtener los posibles 
                    //unitarios que componen la partida obtenida actualmente
                    foreach (ParDesUnion parDesUnion in getInstance().readParDesUnion(objDesc.Obra, objDesc.Presupuesto, objDesc.CodigoUnidadObra))
                    {
                        //Se creea un objeto Acopio de Necesidades para cada unitario del desglose del descompuesto
                        acopUnidDesc = new AcopiodeNecesidades();
                        acopUnidDesc.ObrCod = objDesc.Obra;
                        acopUnidDesc.Presupuesto = objDesc.Presupuesto;
                        acopUnidDesc.AnCapCod = objDesc.Capitulo;
                        acopUnidDesc.AnDesCod = objDesc.CodigoUnidadObra;
                        acopUnidDesc.AnDesCon = objDesc.Contrato;
                        acopUnidDesc.IdUniPar = parDesUnion.ParUniCod;
                        // The unitario's share per descompuesto unit scales the pending count;
                        // with Unidades 2.5 and 60 pending, ConsumoPend is 150. TipoUniPar stays
                        // empty, so the summary keeps these rows apart from PAR rows that use the
                        // same code.
                        acopUnidDesc.ConsumoPend = parDesUnion.Unidades * resta;
                        acopUnidDesc.TipoUniPar = string.Empty;
                        objAcopioDescDescompuestos.Add(acopUnidDesc);
                    }
                }
                else
                {
                    acopPartida = new AcopiodeNecesidades();
                    acopPartida.ObrCod = objDesc.Obra;
                    acopPartida.Presupuesto = objDesc.Presupuesto;
                    acopPartida.AnCapCod = objDesc.Capitulo;
                    acopPartida.AnDesCod = objDesc.CodigoUnidadObra;
                    acopPartida.AnDesCon = objDesc.Contrato;
                    // For a partida the resource identifier is the descompuesto's own code, and
                    // its pending consumption is the unscaled difference.
                    acopPartida.IdUniPar = objDesc.CodigoUnidadObra;
                    acopPartida.ConsumoPend = resta;
                    acopPartida.TipoUniPar = "PAR";
                    objAcopioDescDescompuestos.Add(acopPartida);
                }
            }

            return objAcopioDescDescompuestos;
        }

        /// <summary>
        /// Collapses readAcopioNecesidades into one row per pair of IdUniPar and TipoUniPar,
        /// summing ConsumoPend. Input rows (U1, empty, 150), (U1, empty, 30) and (P7, PAR, 60) give
        /// (U1, empty, 180) and (P7, PAR, 60). Output rows carry only those three fields; obra,
        /// capítulo and descompuesto are dropped. Each input row scans the whole summary, so time
        /// grows with the product of both counts.
        /// </summary>
        public BusinessContainer<AcopiodeNecesidades> readAcopioNecesidadesResumen(string sCodigoObra, string sCodigoPresupuesto)
        {
            bool existeIgual = false;
            BusinessContainer<AcopiodeNecesidades> objAcopioDescDescompuestosResumen = new BusinessContainer<AcopiodeNecesidades>();
            BusinessContainer<AcopiodeNecesidades> objAcopioNec = readAcopioNecesidades(sCodigoObra, sCodigoPresupuesto);

            foreach (AcopiodeNecesidades item in objAcopioNec)
            {
                // A summary row is only created when no match exists, so each key appears once and
                // this inner loop adds into at most one row.
                foreach (AcopiodeNecesidades resumen in objAcopioDescDescompuestosResumen)
                {
                    if (item.IdUniPar == resumen.IdUniPar && item.TipoUniPar == resumen.TipoUniPar)
                    {
                        resumen.ConsumoPend += item.ConsumoPend;
                        existeIgual = true;
                    }
                }
                if (!existeIgual)
                {
                    AcopiodeNecesidades acopNe = new AcopiodeNecesidades();
                    acopNe.IdUniPar = item.IdUniPar;
                    acopNe.TipoUniPar = item.TipoUniPar;
                    acopNe.ConsumoPend = item.ConsumoPend;
                    objAcopioDescDescompuestosResumen.Add(acopNe);
                }
                // Reset for each item so a match for one item does not suppress the insert for the
                // next.
                existeIgual = false;
            }

            return objAcopioDescDescompuestosResumen;
        }

        /// <summary>
        /// Checks for the row keyed by obra code and AnCont; any failure, persistence or otherwise,
        /// is rethrown as an OrathorException carrying the original message and cause.
        /// </summary>
        public bool existsAcopNece(String obrCod, long anCont)
        {
            try
            {
                AcopNeceDataBase acopNeceDataBase = new AcopNeceDataBase(dataBaseAccess);
                acopNeceDataBase.setObrCod(obrCod);
                acopNeceDataBase.setAnCont(anCont);
                return acopNeceDataBase.exists();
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
        /// Reads one stored row by obra and AnCont and maps it with objectDataBaseToObject; returns
        /// null when no row exists, so callers must check before use. Description, price and unit
        /// of measure are not filled here.
        /// </summary>
        public AcopiodeNecesidades readAcopNece(String obrCod, long anCont)
        {
            try
            {
                AcopNeceDataBase acopNeceDataBase = new AcopNeceDataBase(dataBaseAccess);
                acopNeceDataBase.setObrCod(obrCod);
                acopNeceDataBase.setAnCont(anCont);
                if (!acopNeceDataBase.read()) return null;
                return objectDataBaseToObject(acopNeceDataBase);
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
        /// Reads the obra's row for a unitario code and adds its description. The budget used for
        /// that lookup is the obra's cost budget from getCodigoPresupuestoCosto, not one supplied
        /// by the caller. A source record that cannot be found leaves DescripcionUnitario unset
        /// rather than failing.
        /// </summary>
        public AcopiodeNecesidades readAcopNece(String obrCod, string sCodUnitario)
        {
            try
            {
                AcopNeceDataBase acopNeceDataBase = new AcopNeceDataBase(dataBaseAccess);
                acopNeceDataBase.setObrCod(obrCod);
                acopNeceDataBase.setAnUniCod(sCodUnitario);
                if (!acopNeceDataBase.readByUnitario()) return null;

                AcopiodeNecesidades objAcopNece = objectDataBaseToObject(acopNeceDataBase);

                Unitario objUnitPre = null;
                Descompuesto objDescomPre = null;
                string sCodPresupuesto = getCodigoPresupuestoCosto(obrCod);
                // AnTipUni PAR marks a partida row whose code is a descompuesto; every other type
                // is looked up as a unitario, and only after existsParunit confirms it.
                if (objAcopNece.AnTipUni != "PAR")
                {
                    if (getInstance().existsParunit(obrCod, sCodPresupuesto, objAcopNece.AnUniCod))
                    {
                        objUnitPre = getInstance().readUnitario(obrCod, sCodPresupuesto, objAcopNece.AnUniCod);
                        objAcopNece.DescripcionUnitario = objUnitPre.Descripcion;
                    }
                }
                else
                {
                    objDescomPre = getInstance().readDescompuesto(obrCod, sCodPresupuesto, objAcopNece.AnUniCod);
                    if (objDescomPre != null) 
                        objAcopNece.DescripcionUnitario = objDescomPre.Descripcion;
                }

                return objAcopNece;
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
        /// Validity is whatever IsValid on the business object decides; the update and write
        /// methods below do nothing, and raise nothing, when it returns false.
        /// </summary>
        public bool isValidAcopNece(AcopiodeNecesidades acopNece)
        {
            return acopNece.IsValid();
        }

        /// <summary>
        /// Pushes an edited price from an acopio row back into the budget rather than into the
        /// acopio table. Non-PAR rows set PrecioCompra on the unitario and recalculate the real
        /// cost of the descompuestos that reference it; PAR rows set PrecioCostoPartida on the
        /// descompuesto and recalculate from it. The row's Presupuesto, AnUniCod and three decimal
        /// counts drive both the reads and the recalculation, so they must be filled. Price update
        /// and cascade share one transaction, so a failed cascade also undoes the price change.
        /// </summary>
        public void updateAcopNece(AcopiodeNecesidades acopNece)
        {
            if (isValidAcopNece(acopNece))
            {
                try
                {
                    //Este método permite actualizar el precio de compra de un unitario y en cascada actualizar 
                    //el costo real en los descompuestos que lo incluyen a él (directa o indirectamenete)
                    getInstance().beginTransaction();

                    //obtengo datos
                    string sCodigoObra = acopNece.ObrCod;
                    string sCodigoPresupuesto = acopNece.Presupuesto;
                    string sCodigoUnitario = acopNece.AnUniCod;
                    decimal dPrecioUnitario = acopNece.PrecioUnitario;
                    int iDecimalesPrecio = acopNece.DecimalesPrecio;
                    int iDecimalesConsumo = acopNece.DecimalesConsumo;
                    int iDecimalesTotal = acopNece.DecimalesTotal;
                    string tipoUnidadParcial = acopNece.AnTipUni;

                    if (tipoUnidadParcial != "PAR")
                    {
                        Unitario objUnitario = getInstance().readUnitario(sCodigoObra, sCodigoPresupuesto, sCodigoUnitario);
                        objUnitario.PrecioCompra = dPrecioUnitario;
                        getInstance().updateUnitario(objUnitario);
                        // The cascade runs after updateUnitario so it sees the new purchase price;
                        // the three decimal counts set the rounding of totals, consumption and
                        // prices.
                        getInstance().updateCostoRealDescompuestosRefUnitario(sCodigoObra, sCodigoPresupuesto, sCodigoUnitario, iDecimalesTotal, iDecimalesConsumo, iDecimalesPrecio);
                    }
                    else
                    {
                        Descompuesto objDescompuesto = getInstance().readDescompuesto(sCodigoObra, sCodigoPresupuesto, sCodigoUnitario);
                        objDescompuesto.PrecioCostoPartida = dPrecioUnitario;
                        getInstance().updateDescompuesto(objDescompuesto);
                        // For partidas the new price is also handed straight to the recalculation,
                        // alongside the stored descompuesto update.
                        getInstance().updateCostoRealDescompuestos(sCodigoObra, sCodigoPresupuesto, sCodigoUnitario, dPrecioUnitario, iDecimalesTotal, iDecimalesConsumo, iDecimalesPrecio);
                    }
                    getInstance().commitTransaction();
                    // Marked Clean only after the commit, so a failed update leaves the object's
                    // persistence state as it was.
                    acopNece.PersistenceState = PersistenceStateEnum.Clean;
                }
                catch (PersistenceException pe)
                {
                    // Rolling back here undoes both the price change and any part of the cascade
                    // already executed before the exception is wrapped.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Inserts a single acopio row in its own transaction after validation; rows that fail
        /// validation are skipped without error.
        /// </summary>
        public void writeAcopNece(AcopiodeNecesidades acopNece)
        {
            if (isValidAcopNece(acopNece))
            {
                try
                {
                    getInstance().beginTransaction();
                    AcopNeceDataBase acopNeceDataBase = objectToObjectDataBase(acopNece);
                    acopNeceDataBase.write();

                    getInstance().commitTransaction();
                    acopNece.PersistenceState = PersistenceStateEnum.Clean;
                }
                catch (PersistenceException pe)
                {
                    getInstance().rollbackTransaction();
                    // A UI-flagged persistence error gets its message attached to the object's
                    // AnCont field and the thrown exception carries NoAction, so the caller can
                    // show it as a field error; otherwise the action is ThrowOrathorException.
                    ActionOnCatch action = pe.PropagateToUI ?
                        ActionOnCatch.NoAction : ActionOnCatch.ThrowOrathorException;
                    if (pe.PropagateToUI) acopNece.AddExternalError("AnCont", pe.Message);
                    throw new OrathorException(pe.Message, pe, action);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Stores a batch of generated rows, each in its own begin/commit pair, inserting only when
        /// no row with the same obra and AnCont exists yet. The first failure rolls back only the
        /// current row and ends the loop by throwing, so earlier rows stay committed and later ones
        /// are not attempted. Rows that already existed are still marked Clean.
        /// </summary>
        public void writeAcopNeceObra(BusinessContainer<AcopiodeNecesidades> acopNeceDataBaseContainer)
        {
            AcopNeceDataBase acopNeceDataBase = new AcopNeceDataBase(dataBaseAccess);

            foreach (AcopiodeNecesidades acopNece in acopNeceDataBaseContainer)
            {
                acopNeceDataBase = objectToObjectDataBase(acopNece);
                try
                {
                    getInstance().beginTransaction();
                    // The existence check runs inside the open transaction just before the insert,
                    // so an AnCont already taken for the obra turns that row into a no-op instead
                    // of a second insert.
                    if(!existsAcopNece(acopNece.ObrCod, acopNece.AnCont))
                        acopNeceDataBase.write();

                    getInstance().commitTransaction();
                    acopNece.PersistenceState = PersistenceStateEnum.Clean;
                }
                catch (PersistenceException pe)
                {
                    getInstance().rollbackTransaction();
                    ActionOnCatch action = pe.PropagateToUI ?
                        ActionOnCatch.NoAction : ActionOnCatch.ThrowOrathorException;
                    if (pe.PropagateToUI) acopNece.AddExternalError("AnCont", pe.Message);
                    throw new OrathorException(pe.Message, pe, action);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Same per-row flow as writeAcopNeceObra, except that new rows are stored through
        /// writeBCtl; skipping existing rows, per-row commits and stopping at the first failure
        /// work identically.
        /// </summary>
        public void writeAcopNeceObraBCtl(BusinessContainer<AcopiodeNecesidades> acopNeceDataBaseContainer)
        {
            AcopNeceDataBase acopNeceDataBase = new AcopNeceDataBase(dataBaseAccess);

            foreach (AcopiodeNecesidades acopNece in acopNeceDataBaseContainer)
            {
                acopNeceDataBase = objectToObjectDataBase(acopNece);
                try
                {
                    getInstance().beginTransaction();
                    if (!existsAcopNece(acopNece.ObrCod, acopNece.AnCont))
                        acopNeceDataBase.writeBCtl();

                    getInstance().commitTransaction();
                    acopNece.PersistenceState = PersistenceStateEnum.Clean;
                }
                catch (PersistenceException pe)
                {
                    getInstance().rollbackTransaction();
                    ActionOnCatch action = pe.PropagateToUI ?
                        ActionOnCatch.NoAction : ActionOnCatch.ThrowOrathorException;
                    if (pe.PropagateToUI) acopNece.AddExternalError("AnCont", pe.Message);
                    throw new OrathorException(pe.Message, pe, action);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Deletes one row by obra and AnCont in its own transaction. A UI-flagged persistence
        /// error only sets NoAction on the thrown exception; attaching the message to a field is
        /// done by the overload that receives the business object.
        /// </summary>
        public void deleteAcopNece(string obrCod, long anCont)
        {
            try
            {
                getInstance().beginTransaction();
                AcopNeceDataBase acopNeceDataBase = new AcopNeceDataBase(dataBaseAccess);
                acopNeceDataBase.setObrCod(obrCod);
                acopNeceDataBase.setAnCont(anCont);
                acopNeceDataBase.delete();

                getInstance().commitTransaction();
            }
            catch (PersistenceException pe)
            {
                getInstance().rollbackTransaction();
                ActionOnCatch action = pe.PropagateToUI ?
                    ActionOnCatch.NoAction : ActionOnCatch.ThrowOrathorException;
                throw new OrathorException(pe.Message, pe, action);
               
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Deletes through the key overload and marks the object deleted only if that succeeded.
        /// When the wrapped error carries NoAction, its message is attached to the AnCont field
        /// before the exception is rethrown, so the caller still sees the failure.
        /// </summary>
        public void deleteAcopNece(AcopiodeNecesidades acopNece)
        {
            try
            {
                deleteAcopNece(acopNece.ObrCod, acopNece.AnCont);
                acopNece.setDeleted();
            }
            catch (OrathorException e)
            {
                if (e.Action == ActionOnCatch.NoAction)
                    acopNece.AddExternalError("AnCont", e.Message);
                throw e;
            }
        }

        /// <summary>
        /// Removes the obra's rows through the persistence object's obra-wide delete, without the
        /// begin/commit/rollback calls the other deletes use; errors get the same UI-propagation
        /// mapping.
        /// </summary>
        public void deleteAcopNeceObra(String sObra)
        {
            try
            {
                AcopNeceDataBase acopNeceDataBase = new AcopNeceDataBase(dataBaseAccess);
                acopNeceDataBase.deleteAcopNece(sObra);
            }
            catch (PersistenceException pe)
            {
                ActionOnCatch action = pe.PropagateToUI ?
                    ActionOnCatch.NoAction : ActionOnCatch.ThrowOrathorException;
                throw new OrathorException(pe.Message, pe, action);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }

        }

        /// <summary>
        /// Deletes the obra's rows at one level: 0 uses the obra-wide delete, 1 the capítulo one
        /// and 2 the capítulo-descompuesto one, the same numbering readAcopNeceObra uses. Any other
        /// value matches no case, so nothing is deleted but the empty transaction is still
        /// committed.
        /// </summary>
        public void deleteAcopNeceObra(String sObra, int iNivel)
        {
            try
            {
                getInstance().beginTransaction();
                AcopNeceDataBase acopNeceDataBase = new AcopNeceDataBase(dataBaseAccess);
                switch (iNivel)
                {
                    case 0:
                        acopNeceDataBase.deleteAcopNeceObra(sObra);
                        break;
                    case 1:
                        acopNeceDataBase.deleteAcopNeceObraCapitulo(sObra);
                        break;
                    case 2:
                        acopNeceDataBase.deleteAcopNeceObraCapituloDescompuesto(sObra);
                        break;
                };
                getInstance().commitTransaction();
            }
            catch (PersistenceException pe)
            {
                getInstance().rollbackTransaction();
                ActionOnCatch action = pe.PropagateToUI ?
                    ActionOnCatch.NoAction : ActionOnCatch.ThrowOrathorException;
                throw new OrathorException(pe.Message, pe, action);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }

        }

        /// <summary>
        /// Tries to lock the stored row of the object. On success the transaction opened here stays
        /// open, so the lock lasts until the caller commits or rolls back; on failure it is rolled
        /// back at once and the result is RNex when the row does not exist and RLcd when it does.
        /// </summary>
        public LockingResult lockAcopNece(AcopiodeNecesidades acopNece, bool bUpdate)
        {
            LockingResult result = LockingResult.RErr;
            try
            {
                getInstance().beginTransaction();
                AcopNeceDataBase acopNeceDataBase = objectToObjectDataBase(acopNece);
                if (!acopNeceDataBase.Lock())
                {
                    getInstance().rollbackTransaction();
                    // The existence check runs after the rollback, outside any transaction begun
                    // by this method.
                    if (!existsAcopNece(acopNece.ObrCod, acopNece.AnCont))
                        result = LockingResult.RNex;
                    else result = LockingResult.RLcd;
                }
                else result = LockingResult.ROk;
            }
            catch (PersistenceException pe)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (OrathorException e)
            {
                getInstance().rollbackTransaction();
                // An OrathorException whose message contains this database error code is answered
                // with RLcd, the same result as a failed Lock, instead of being rethrown.
                if (e.Message.Contains("ORA-00054")) result = LockingResult.RLcd;
                else throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            return result;
        }

        /// <summary>
        /// Loads records matching searchText, limited by rows, through readByDesc and maps each
        /// with objectDataBaseToObject; how both arguments filter is decided by the persistence
        /// container. Fields outside the stored table stay unset.
        /// </summary>
        public BusinessContainer<AcopiodeNecesidades> readAcopNece(string searchText, int rows)
        {
            try
            {
                AcopNeceDataBaseContainer acopNeceDataBaseContainer = new AcopNeceDataBaseContainer(dataBaseAccess);
                acopNeceDataBaseContainer.readByDesc(searchText, rows);
                BusinessContainer<AcopiodeNecesidades> acopNeceContainer = new BusinessContainer<AcopiodeNecesidades>();
                foreach (AcopNeceDataBase acopNeceDataBase in acopNeceDataBaseContainer)
                    acopNeceContainer.Add(objectDataBaseToObject(acopNeceDataBase));
                return acopNeceContainer;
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
        /// Same mapping as the text search, but the container filters by obra, unitario code and
        /// type.
        /// </summary>
        public BusinessContainer<AcopiodeNecesidades> readAcopNece(string sObra, string sUnitario, string sTipo)
        {
            try
            {
                AcopNeceDataBaseContainer acopNeceDataBaseContainer = new AcopNeceDataBaseContainer(dataBaseAccess);
                acopNeceDataBaseContainer.readByDesc(sObra, sUnitario, sTipo);
                BusinessContainer<AcopiodeNecesidades> acopNeceContainer = new BusinessContainer<AcopiodeNecesidades>();
                foreach (AcopNeceDataBase acopNeceDataBase in acopNeceDataBaseContainer)
                    acopNeceContainer.Add(objectDataBaseToObject(acopNeceDataBase));
                return acopNeceContainer;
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
        /// Loads rows for a budget, capítulo, descompuesto and contrato and adds description and
        /// unit of measure to each. Non-PAR rows read the unitario only after existsParunit
        /// confirms it; PAR rows look up the descompuesto by AnDesCod, not AnUniCod, and take its
        /// TipoDescompuesto as the unit. A source that cannot be found leaves both fields unset.
        /// </summary>
        public BusinessContainer<AcopiodeNecesidades> readAcopNece(string sObra, string sTPreCod, string sCapitulo, string sDescompuesto, int iContrato)
        {
            try
            {
                AcopNeceDataBaseContainer acopNeceDataBaseContainer = new AcopNeceDataBaseContainer(dataBaseAccess);
                acopNeceDataBaseContainer.readAcopNeceSearch(sObra, sTPreCod, sCapitulo, sDescompuesto, iContrato);
                BusinessContainer<AcopiodeNecesidades> acopNeceContainer = new BusinessContainer<AcopiodeNecesidades>();
                foreach (AcopNeceDataBase acopNeceDataBase in acopNeceDataBaseContainer)
                {
                    AcopiodeNecesidades objAcopNece = objectDataBaseToObject(acopNeceDataBase);
                    Unitario objUnitPre = null;
                    Descompuesto objDescomPre = null;
                    if (objAcopNece.AnTipUni != "PAR")
                    {
                        if (getInstance().existsParunit(sObra, sTPreCod, objAcopNece.AnUniCod))
                        {
                            objUnitPre = getInstance().readUnitario(sObra, sTPreCod, objAcopNece.AnUniCod);
                            objAcopNece.DescripcionUnitario = objUnitPre.Descripcion;
                            objAcopNece.UnidadMedida = objUnitPre.UnidadMedida;
                        }
                    }
                    else
                    {
                        objDescomPre = getInstance().readDescompuesto(sObra, sTPreCod, objAcopNece.AnDesCod);
                        if (objDescomPre != null)
                        {
                            objAcopNece.DescripcionUnitario = objDescomPre.Descripcion;
                            objAcopNece.UnidadMedida = objDescomPre.TipoDescompuesto;
                        }
                    }
                    acopNeceContainer.Add(objAcopNece);
                }
                return acopNeceContainer;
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
        /// Paged form of the search above, with filtro, begin and end handed to the container
        /// unchanged. Enrichment reads the partida (Pardesco) or unitario (ParUnit) record directly
        /// by AnUniCod and fills description and unit of measure only when that read finds a row.
        /// </summary>
        public BusinessContainer<AcopiodeNecesidades> readAcopNecePagination(string sObra, string sTPreCod, string sCapitulo, string sDescompuesto, int iContrato, string filtro, int begin, int end)
        {
            try
            {
                AcopNeceDataBaseContainer acopNeceDataBaseContainer = new AcopNeceDataBaseContainer(dataBaseAccess);
                acopNeceDataBaseContainer.readAcopNeceSearchPagination(sObra, sTPreCod, sCapitulo, sDescompuesto, iContrato, filtro, begin, end);

                BusinessContainer<AcopiodeNecesidades> acopNeceContainer = new BusinessContainer<AcopiodeNecesidades>();
                foreach (AcopNeceDataBase acopNeceDataBase in acopNeceDataBaseContainer)
                {
                    AcopiodeNecesidades acopNece = objectDataBaseToObject(acopNeceDataBase);
                    //Datos del objeto Unitario o el objeto Descomuesto segun proceda.!

                    if (acopNeceDataBase.getAnTipUni() == "PAR")
                    {
                        PardescoDataBase partidaDropdown = new PardescoDataBase(dataBaseAccess);
                        partidaDropdown.setObrCod(sObra);
                        partidaDropdown.setTPreCod(sTPreCod);
                        partidaDropdown.setPardesCod(acopNeceDataBase.getAnUniCod());
                        if (partidaDropdown.read())
                        {
                            acopNece.DescripcionUnitario = partidaDropdown.getPardesDes();
                            acopNece.UnidadMedida = partidaDropdown.getPardesTipu();
                        }
                    }
                    else
                    {
                        ParUnitDataBase unitarioDropdown = new ParUnitDataBase(dataBaseAccess);
                        unitarioDropdown.setObrCod(sObra);
                        unitarioDropdown.setTpreCod(sTPreCod);
                        unitarioDropdown.setParUniCod(acopNeceDataBase.getAnUniCod());
                        if (unitarioDropdown.read())
                        {
                            acopNece.DescripcionUnitario = unitarioDropdown.getParUniDes();
                            acopNece.UnidadMedida = unitarioDropdown.getParUniTipUni();
                        }
                    }

                    acopNeceContainer.Add(acopNece);
                }
                return acopNeceContainer;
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
        /// Reads stored rows of one level (0, 1 or 2, numbered as in deleteAcopNeceObra) and
        /// returns them with description, rounded unit price and unit of measure. Any other level
        /// leaves the container unread, so the result is empty although the three decimal counts
        /// are still queried. Prices are rounded to the budget's cost-price decimals; with 2
        /// decimals a stored 12.3456 becomes 12.35.
        /// </summary>
        public BusinessContainer<AcopiodeNecesidades> readAcopNeceObra(string sObra, int iNivel, string sTipo, string sTpreCod)
        {
            try
            {
                AcopNeceDataBaseContainer acopNeceDataBaseContainer = new AcopNeceDataBaseContainer(dataBaseAccess);
                switch (iNivel)
                {
                    case 0:
                        acopNeceDataBaseContainer.readAcopNeceObra(sObra, sTipo);
                        break;
                    case 1:
                        acopNeceDataBaseContainer.readAcopNeceObraCapitulo(sObra, sTipo);
                        break;
                    case 2:
                        acopNeceDataBaseContainer.readAcopNeceObraCapituloDescompuesto(sObra, sTipo);
                        break;
                };

                AcopiodeNecesidades objAcopNece = new AcopiodeNecesidades();

                BusinessContainer<AcopiodeNecesidades> acopioContainer = new BusinessContainer<AcopiodeNecesidades>();

                //Calculo el numero de digitos de consumo y total que tengo que aplicar. Se lo paso a los
                //elementos del container por que estos a su vez se lo pasan a los elementos que contienen
                //y que pueden mostrarlos 
                int dConsumo = getInstance().getDecimalesCantidadPresupuesto(sObra, sTpreCod);
                int dPrecio = getInstance().getDecimalesPCostoPresupuesto(sObra, sTpreCod);
                int dTotal = getInstance().getDecimalesCalculoCostoPresupuesto(sObra, sTpreCod); ;

                // Description and price are written into the database object first because
                // objectDataBaseToObjectForAcopio copies them from there; unit of measure is not
                // carried by that mapping, so it goes onto the business object afterwards.
                foreach (AcopNeceDataBase acopNeceDataBase in acopNeceDataBaseContainer)
                {
                    //Calculo la unidad de medida que le corresponde al elemento
                    String sUnidadMedida = string.Empty;
                    // When the partida or unitario read finds no row, description and price stay
                    // as loaded and the unit of measure stays an empty string.
                    if (acopNeceDataBase.getAnTipUni() == "PAR")
                    {
                        PardescoDataBase partidaDropdown = new PardescoDataBase(dataBaseAccess);
                        partidaDropdown.setObrCod(sObra);
                        partidaDropdown.setTPreCod(sTpreCod);
                        partidaDropdown.setPardesCod(acopNeceDataBase.getAnUniCod());
                        if (partidaDropdown.read())
                        {
                            acopNeceDataBase.setDescripcionUnitario(partidaDropdown.getPardesDes());
                            acopNeceDataBase.setPrecioUnitario(Math.Round(partidaDropdown.getPardesPC2(), dPrecio));
                            sUnidadMedida = partidaDropdown.getPardesTipu();
                        }
                    }
                    else
                    {
                        ParUnitDataBase unitarioDropdown = new ParUnitDataBase(dataBaseAccess);
                        unitarioDropdown.setObrCod(sObra);
                        unitarioDropdown.setTpreCod(sTpreCod);
                        unitarioDropdown.setParUniCod(acopNeceDataBase.getAnUniCod());
                        if (unitarioDropdown.read())
                        {
                            acopNeceDataBase.setDescripcionUnitario(unitarioDropdown.getParUniDes());
                            acopNeceDataBase.setPrecioUnitario(Math.Round(unitarioDropdown.getParUniPc(), dPrecio));
                            sUnidadMedida = unitarioDropdown.getParUniTipUni();
                        }
                    }

                    // These counts go onto the database object only;
                    // objectDataBaseToObjectForAcopio does not read them, so the business objects
                    // returned here do not get their decimal counts from this method.
                    acopNeceDataBase.setDecimalesPrecio(dPrecio);
                    acopNeceDataBase.setDecimalesConsumo(dConsumo);
                    acopNeceDataBase.setDecimalesTotal(dTotal);
                    objAcopNece = objectDataBaseToObjectForAcopio(acopNeceDataBase);
                    objAcopNece.Presupuesto = sTpreCod;
                    objAcopNece.UnidadMedida = sUnidadMedida;
                    acopioContainer.Add(objAcopNece);
                }

                return acopioContainer;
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
        /// Counts rows matching the same filters as readAcopNecePagination; unlike most methods
        /// here it has no try/catch, so persistence errors reach the caller unwrapped.
        /// </summary>
        public int countAcopiodeNecesidades(string sObra, string sTPreCod, string sCapitulo, string sDescompuesto, int iContrato, string filtro)
        {
            AcopNeceDataBase acopNeceDataBase = new AcopNeceDataBase(dataBaseAccess);
            return acopNeceDataBase.countAcopNeceByFilter(sObra, sTPreCod, sCapitulo, sDescompuesto, iContrato, filtro);
        }

        /// <summary>
        /// Returns one pair per row the container loads through readByDesc with an empty text and
        /// 0: element 0 is the obra code, element 1 AnCont as text. The outer array is sized from
        /// Count before the loop, so its length equals the number of rows loaded.
        /// </summary>
        public String[][] getKeysAcopNece()
        {
            try
            {
                AcopNeceDataBaseContainer acopNeceDataBaseContainer =
                    new AcopNeceDataBaseContainer(dataBaseAccess);
                acopNeceDataBaseContainer.readByDesc(string.Empty, 0);
                String[][] acopNeceKeys = new String[acopNeceDataBaseContainer.Count][];
                int i = 0;
                foreach (AcopNeceDataBase acopNeceDataBase in acopNeceDataBaseContainer)
                {
                    String[] keysAcopNece = new String[2];
                    keysAcopNece[0] = acopNeceDataBase.getObrCod();
                    keysAcopNece[1] = acopNeceDataBase.getAnCont().ToString();
                    acopNeceKeys[i] = keysAcopNece;
                    i++;
                }
                return acopNeceKeys;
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
        /// Merges capituloUnitarios into finalUnitarios by resource code. Codes present in both add
        /// their AnUnidad into the existing entry, which keeps its other fields; codes only in the
        /// second dictionary are inserted as the same object, not a copy. Example: final {A:3} with
        /// other {A:2, B:5} gives {A:5, B:5}. The second dictionary itself is left untouched.
        /// </summary>
        private void fusionarAcopios(Dictionary<string, AcopiodeNecesidades> finalUnitarios,
                                    Dictionary<string, AcopiodeNecesidades> capituloUnitarios)
        {
            // Records codes already summed so the second loop does not replace the summed entry
            // with the other dictionary's object; only the keys matter, the values are
            // placeholders.
            Dictionary<string, string> borrados = new Dictionary<string, string>();
            foreach (string sCodUni in finalUnitarios.Keys)
            {
                if (capituloUnitarios.ContainsKey(sCodUni))
                {
                    finalUnitarios[sCodUni].AnUnidad += capituloUnitarios[sCodUni].AnUnidad;
                    borrados.Add(sCodUni, string.Empty);
                }
            }
            foreach (string sCodUni in capituloUnitarios.Keys)
            {
                if (!borrados.ContainsKey(sCodUni))
                    finalUnitarios[sCodUni] = capituloUnitarios[sCodUni];
            }
        }

        /// <summary>
        /// Removes rows of the given capítulo whose type the chapter marks as subcontracted: MAO
        /// when SubcontrataManoObra is 1, MAQ with SubcontrataMaquinaria, MAT with
        /// SubcontrataMaterial and PAR with Partida. Only a flag value of exactly 1 removes, and
        /// rows of other capítulos are untouched. Candidates are collected first and removed after
        /// the loop because changing a collection while enumerating it throws.
        /// </summary>
        private void filtrarCapitulos(BusinessContainer<AcopiodeNecesidades> resultado, Capitulo objCapitulo)
        {
            BusinessContainer<AcopiodeNecesidades> aBorrar = new BusinessContainer<AcopiodeNecesidades>();
            foreach (AcopiodeNecesidades unitario in resultado)
            {
                if (unitario.AnCapCod == objCapitulo.Codigo)
                {
                    if (objCapitulo.SubcontrataManoObra == 1 && unitario.AnTipUni == "MAO")
                        aBorrar.Add(unitario);
                    if (objCapitulo.SubcontrataMaquinaria == 1 && unitario.AnTipUni == "MAQ")
                        aBorrar.Add(unitario);
                    if (objCapitulo.SubcontrataMaterial == 1 && unitario.AnTipUni == "MAT")
                        aBorrar.Add(unitario);
                    if (objCapitulo.Partida == 1 && unitario.AnTipUni == "PAR")
                        aBorrar.Add(unitario);
                }
            }
            foreach (AcopiodeNecesidades unitario in aBorrar)
                resultado.Remove(unitario);
        }

        /// <summary>
        /// Dictionary form of the same filter; it removes by AnUniCod, which equals the key because
        /// the builders here store each entry under its own code. Removing a key that is already
        /// gone simply returns false.
        /// </summary>
        private void filtrarCapitulos(Dictionary<string, AcopiodeNecesidades> resultado, Capitulo objCapitulo)
        {
            List<string> aBorrar = new List<string>();
            foreach (AcopiodeNecesidades unitario in resultado.Values)
            {
                if (unitario.AnCapCod == objCapitulo.Codigo)
                {
                    if (objCapitulo.SubcontrataManoObra == 1 && unitario.AnTipUni == "MAO")
                        aBorrar.Add(unitario.AnUniCod);
                    if (objCapitulo.SubcontrataMaquinaria == 1 && unitario.AnTipUni == "MAQ")
                        aBorrar.Add(unitario.AnUniCod);
                    if (objCapitulo.SubcontrataMaterial == 1 && unitario.AnTipUni == "MAT")
                        aBorrar.Add(unitario.AnUniCod);
                    if (objCapitulo.Partida == 1 && unitario.AnTipUni == "PAR")
                        aBorrar.Add(unitario.AnUniCod);
                }
            }
            foreach (string sCodUnitario in aBorrar)
                resultado.Remove(sCodUnitario);
        }

        /// <summary>
        /// Same filtering as the dictionary filtrarCapitulos, but limited to rows whose AnCapCod
        /// and AnDesCod both match the descompuesto and driven by the descompuesto's own
        /// subcontract and Partida flags.
        /// </summary>
        private void filtrarDescompuestos(Dictionary<string, AcopiodeNecesidades> resultado, Descompuesto objDescomp)
        {
            List<string> aBorrar = new List<string>();
            foreach (AcopiodeNecesidades unitario in resultado.Values)
            {
                if (unitario.AnCapCod == objDescomp.Capitulo && unitario.AnDesCod == objDescomp.CodigoUnidadObra)
                {
                    if (objDescomp.SubcontrataManoObra == 1 && unitario.AnTipUni == "MAO")
                        aBorrar.Add(unitario.AnUniCod);
                    if (objDescomp.SubcontrataMaquinaria == 1 && unitario.AnTipUni == "MAQ")
                        aBorrar.Add(unitario.AnUniCod);
                    if (objDescomp.SubcontrataMaterial == 1 && unitario.AnTipUni == "MAT")
                        aBorrar.Add(unitario.AnUniCod);
                    if (objDescomp.Partida == 1 && unitario.AnTipUni == "PAR")
                        aBorrar.Add(unitario.AnUniCod);
                }   
            }
            foreach (string sCodUnitario in aBorrar)
                resultado.Remove(sCodUnitario);
        }

        /// <summary>
        /// Builds obra-wide needs: each chapter from readCapitulos that is not fully subcontracted,
        /// or every chapter when consideraSubContratados is true, is collected into its own
        /// dictionary and merged into one total per resource code. Only codes without a stored
        /// global row are returned; each gets the next AnCont and has capítulo and descompuesto set
        /// to a single space and contrato to 0, so the row is not tied to either. Codes already
        /// stored are left out of the result.
        /// </summary>
        public BusinessContainer<AcopiodeNecesidades> getAcopioNecesidadesGlobal(string sObra, string sPresupuesto,
                                                                            bool consideraSubContratados)
        {
            Dictionary<string, AcopiodeNecesidades> resultado = new Dictionary<string, AcopiodeNecesidades>();
            int dConsumo = getInstance().getDecimalesCantidadPresupuesto(sObra, sPresupuesto);
            int dPrecio = getInstance().getDecimalesPCostoPresupuesto(sObra, sPresupuesto);
            BusinessContainer<Capitulo> capituloContainer = getInstance().readCapitulos(sObra, sPresupuesto);
            foreach (Capitulo capitulo in capituloContainer)
            {
                // SubcontrataTotal 1 excludes the whole chapter unless consideraSubContratados is
                // true; any other value includes it.
                if (capitulo.SubcontrataTotal != 1 || consideraSubContratados)
                {
                    Dictionary<string, AcopiodeNecesidades> capituloAcopio = new Dictionary<string, AcopiodeNecesidades>();
                    getAcopioNecesidadesCapituloInternal(sObra, sPresupuesto, capitulo.Codigo, capituloAcopio, consideraSubContratados, dConsumo, dPrecio);
                    fusionarAcopios(resultado, capituloAcopio);
                }
            }

            BusinessContainer<AcopiodeNecesidades> acopNeceContainer = new BusinessContainer<AcopiodeNecesidades>();
            AcopNeceDataBase acopNeceDataBase = new AcopNeceDataBase(dataBaseAccess);
            // Numbering starts one above obtieneContador; a stored counter of 41 makes the first
            // new row 42 and the next 43. The counter is read once and advanced only in memory.
            long contador = acopNeceDataBase.obtieneContador(sObra) + 1;
            foreach (AcopiodeNecesidades acopNece in resultado.Values)
            {
                if (!acopNeceDataBase.verificaRegistroAcopNeceGlobal(sObra, acopNece.AnUniCod))
                {
                    acopNece.AnCont = contador++; //sacar de contador codigo.
                    acopNece.AnCapCod = " ";
                    acopNece.AnDesCod = " ";
                    acopNece.AnDesCon = 0;
                    acopNeceContainer.Add(acopNece);
                }   
            }
            return acopNeceContainer;
        }

        /// <summary>
        /// Builds needs per capítulo into a flat container, where a resource can appear once for
        /// each capítulo whose subtree is collected. After each top chapter's pass, rows of that
        /// chapter's excluded types are removed when consideraSubContratados is false, even when
        /// the chapter itself was skipped. All rows are returned, but only those with no stored
        /// capítulo-level row get a new AnCont and have descompuesto cleared.
        /// </summary>
        public BusinessContainer<AcopiodeNecesidades> getAcopioNecesidadesCapitulo(string sObra, string sPresupuesto, bool consideraSubContratados)
        {
            BusinessContainer<AcopiodeNecesidades> resultado = new BusinessContainer<AcopiodeNecesidades>();
            int dConsumo = getInstance().getDecimalesCantidadPresupuesto(sObra, sPresupuesto);
            int dPrecio = getInstance().getDecimalesPCostoPresupuesto(sObra, sPresupuesto);
            AcopNeceDataBase acopNeceDataBase = new AcopNeceDataBase(dataBaseAccess);
            long contador = acopNeceDataBase.obtieneContador(sObra) + 1;
            BusinessContainer<Capitulo> capituloContainer = getInstance().readCapitulos(sObra, sPresupuesto);
            foreach (Capitulo padre in capituloContainer)
            {
                if (padre.SubcontrataTotal != 1 || consideraSubContratados)
                {
                    getAcopioNecesidadesCapituloInternal(sObra, sPresupuesto, padre.Codigo, resultado, consideraSubContratados, dConsumo, dPrecio);
                }
                if (!consideraSubContratados)
                {
                    filtrarCapitulos(resultado, padre);
                }
            }
            foreach (AcopiodeNecesidades acopNece in resultado)
            {
                // Rows already registered keep the fields they were built with and are still
                // returned.
                if (!acopNeceDataBase.verificaRegistroAcopNeceCapitulo(sObra, acopNece.AnUniCod, acopNece.AnCapCod))
                {
                    acopNece.AnDesCod = " ";
                    acopNece.AnDesCon = 0;
                    acopNece.AnCont = contador++;
                }
            }

            return resultado;
        }

        /// <summary>
        /// Like the capítulo method but built with the Aux helper, so rows stay split by
        /// descompuesto and keep their capítulo and descompuesto codes. AnCont is assigned only to
        /// rows without a stored row for the same obra, resource, capítulo and descompuesto.
        /// </summary>
        public BusinessContainer<AcopiodeNecesidades> getAcopioNecesidadesUnidadObra(string sObra, string sPresupuesto, bool consideraSubContratados)
        {
            BusinessContainer<AcopiodeNecesidades> resultado = new BusinessContainer<AcopiodeNecesidades>();
            int dConsumo = getInstance().getDecimalesCantidadPresupuesto(sObra, sPresupuesto);
            int dPrecio = getInstance().getDecimalesPCostoPresupuesto(sObra, sPresupuesto);
            AcopNeceDataBase acopNeceDataBase = new AcopNeceDataBase(dataBaseAccess);
            long contador = acopNeceDataBase.obtieneContador(sObra) + 1;

            BusinessContainer<Capitulo> capituloContainer = getInstance().readCapitulos(sObra, sPresupuesto);
            foreach (Capitulo padre in capituloContainer)
            {
                if (padre.SubcontrataTotal != 1 || consideraSubContratados)
                {
                    getAcopioNecesidadesCapituloInternalAux(sObra, sPresupuesto, padre.Codigo, resultado,
                                                            consideraSubContratados, dConsumo, dPrecio);
                }
                if (!consideraSubContratados)
                {
                    filtrarCapitulos(resultado, padre);
                }
            }

            foreach (AcopiodeNecesidades acopNece in resultado)
            {
                if (!acopNeceDataBase.verificaRegistroAcopNeceUnidadObra(sObra, acopNece.AnUniCod, acopNece.AnCapCod, acopNece.AnDesCod))
                {
                    acopNece.AnCont = contador++;
                }
            }

            return resultado;
        }

        /// <summary>
        /// Needs of a single capítulo and its subchapters, merged per resource code; every row gets
        /// a new AnCont in dictionary enumeration order, with no check against stored rows.
        /// </summary>
        public BusinessContainer<AcopiodeNecesidades> getAcopioNecesidadesCapitulo(string sObra, string sPresupuesto,
                                                        string sCapitulo, bool consideraSubContratados)
        {
            Dictionary<string, AcopiodeNecesidades> resultado = new Dictionary<string, AcopiodeNecesidades>();
            int dConsumo = getInstance().getDecimalesCantidadPresupuesto(sObra, sPresupuesto);
            int dPrecio = getInstance().getDecimalesPCostoPresupuesto(sObra, sPresupuesto);
            getAcopioNecesidadesCapituloInternal(sObra, sPresupuesto, sCapitulo, resultado, consideraSubContratados, dConsumo, dPrecio);
            BusinessContainer<AcopiodeNecesidades> acopNeceContainer = new BusinessContainer<AcopiodeNecesidades>();
            AcopNeceDataBase acopNeceDataBase = new AcopNeceDataBase(dataBaseAccess);
            long contador = acopNeceDataBase.obtieneContador(sObra) + 1;
            foreach (AcopiodeNecesidades acopNece in resultado.Values)
            {
                acopNece.AnCont = contador++;
                acopNeceContainer.Add(acopNece);
            }

            return acopNeceContainer;
        }

        /// <summary>
        /// Needs of one unidad de obra, with dConsumo as the count of that descompuesto multiplied
        /// down into its components. A non-partida is expanded through
        /// getAcopioNecesidadesUnidadObraInternal; a partida becomes one PAR row whose quantity is
        /// the budgeted UnidadesUnidadObra, not dConsumo. Every row gets a new AnCont with no check
        /// for existing rows. dConsumo2 is the budget's consumption decimals and is unrelated to
        /// the dConsumo argument.
        /// </summary>
        public BusinessContainer<AcopiodeNecesidades> getAcopioNecesidadesUnidadObra(string sObra, string sPresupuesto,
                                                        string sCapitulo, string sDescompuesto, int iContrato,
                                                        decimal dConsumo, bool consideraSubContratados)
        {
            Dictionary<string, AcopiodeNecesidades> resultado = new Dictionary<string, AcopiodeNecesidades>();
            int dConsumo2 = getInstance().getDecimalesCantidadPresupuesto(sObra, sPresupuesto);
            int dPrecio = getInstance().getDecimalesPCostoPresupuesto(sObra, sPresupuesto);
            // The descompuesto is identified here by capítulo, contrato and code, while the
            // expansion below is driven by its code alone.
            Descompuesto objDesc = getInstance().readDescompuesto(sObra, sPresupuesto, sCapitulo, iContrato, sDescompuesto);
            if (objDesc.EsPartida != 1)
            {
                getAcopioNecesidadesUnidadObraInternal(sObra, sPresupuesto, sDescompuesto, dConsumo, resultado, consideraSubContratados, dConsumo2, dPrecio);
            }
            else
            {
                AcopiodeNecesidades partida = new AcopiodeNecesidades();
                partida.ObrCod = sObra;
                partida.Presupuesto = sPresupuesto;
                partida.AnUniCod = objDesc.CodigoUnidadObra;
                partida.AnTipUni = "PAR";
                partida.AnCapCod = objDesc.Capitulo;
                partida.AnDesCod = objDesc.CodigoUnidadObra;
                partida.AnDesCon = objDesc.Contrato;
                partida.AnEmpCod = " ";
                partida.AnArtCod = " ";
                partida.DescripcionUnitario = objDesc.Descripcion;
                // Price and quantity are rounded to the budget's decimals, and the row is keyed by
                // the descompuesto code, the same value stored in AnUniCod.
                partida.PrecioUnitario = Math.Round(objDesc.PrecioCostoPartida, dPrecio);
                partida.AnUnidad = Math.Round(objDesc.UnidadesUnidadObra, dConsumo2);
                partida.UnidadMedida = objDesc.TipoDescompuesto;
                resultado.Add(objDesc.CodigoUnidadObra, partida);
            }

            BusinessContainer<AcopiodeNecesidades> acopNeceContainer = new BusinessContainer<AcopiodeNecesidades>();
            AcopNeceDataBase acopNeceDataBase = new AcopNeceDataBase(dataBaseAccess);
            long contador = acopNeceDataBase.obtieneContador(sObra) + 1;

            foreach (AcopiodeNecesidades acopNece in resultado.Values)
            {
                acopNece.AnCont = contador++;
                acopNeceContainer.Add(acopNece);
            }

            return acopNeceContainer;
        }

        /// <summary>
        /// Appends rows for one capítulo's subtree to a flat container. Subchapters are processed
        /// first, each followed by the filter for that child. A chapter without subchapters
        /// delegates to the dictionary overload, so its descompuestos and partidas are summed per
        /// resource code; a chapter with subchapters expands its own descompuestos here and merges
        /// them per code. In both branches every row is finally stamped with sCapitulo.
        /// </summary>
        private void getAcopioNecesidadesCapituloInternal(string sObra, string sPresupuesto, string sCapitulo,
                                            BusinessContainer<AcopiodeNecesidades> acopio, bool consideraSubContratados,
                                            int iDigitosConsumo, int iDigitosPrecio)
        {
            AcopNeceDataBase acopNeceDataBase = new AcopNeceDataBase(dataBaseAccess);
            BusinessContainer<Capitulo> capituloHijoContainer = getInstance().readSubCapitulos(sObra, sPresupuesto, sCapitulo);
            foreach (Capitulo hijo in capituloHijoContainer)
            {
                if (hijo.SubcontrataTotal != 1 || consideraSubContratados)
                {
                    getAcopioNecesidadesCapituloInternal(sObra, sPresupuesto, hijo.Codigo, acopio, consideraSubContratados, iDigitosConsumo, iDigitosPrecio);
                }
                // Rows appended by the child's call already carry the child's code, so this filter
                // catches them by AnCapCod.
                if (!consideraSubContratados)
                {
                    filtrarCapitulos(acopio, hijo);
                }
            }

            if (capituloHijoContainer.Count == 0)
            {
                /*actual*/
                Dictionary<string, AcopiodeNecesidades> actual = new Dictionary<string, AcopiodeNecesidades>();
                // actual is a Dictionary, so this call resolves to the other overload rather than
                // recursing into this one.
                getAcopioNecesidadesCapituloInternal(sObra, sPresupuesto, sCapitulo, actual, consideraSubContratados, iDigitosConsumo, iDigitosPrecio);
                foreach (AcopiodeNecesidades unActual in actual.Values)
                {
                    unActual.AnCapCod = sCapitulo;
                    acopio.Add(unActual);
                }
            }
            else
            {
                // In this branch every descompuesto of the chapter that is not fully subcontracted
                // is expanded through getAcopioNecesidadesUnidadObraInternal, whatever its
                // EsPartida value.
                Dictionary<string, AcopiodeNecesidades> resultado = new Dictionary<string, AcopiodeNecesidades>();

                BusinessContainer<Descompuesto> descompContainer = getInstance().readDescompuestosDeCapitulo(sObra, sPresupuesto, sCapitulo);
                foreach (Descompuesto descomp in descompContainer)
                {
                    Dictionary<string, AcopiodeNecesidades> descompAcopio = new Dictionary<string, AcopiodeNecesidades>();
                    if (descomp.SubcontrataTotal != 1 || consideraSubContratados)
                    {
                        // The descompuesto's budgeted quantity is rounded to the consumption
                        // decimals before it is multiplied into its components.
                        getAcopioNecesidadesUnidadObraInternal(sObra, sPresupuesto, descomp.CodigoUnidadObra,
                                                                Math.Round(descomp.UnidadesUnidadObra, iDigitosConsumo),
                                                                descompAcopio, consideraSubContratados,
                                                                iDigitosConsumo, iDigitosPrecio);
                        foreach (AcopiodeNecesidades descAcop in descompAcopio.Values)
                        {
                            descAcop.AnCapCod = descomp.Capitulo;
                            descAcop.AnDesCod = descomp.Codigo;
                            descAcop.AnDesCon = descomp.Contrato;
                        }
                        if (!consideraSubContratados)
                        {
                            filtrarDescompuestos(descompAcopio, descomp);
                        }
                        fusionarAcopios(resultado, descompAcopio);
                    }
                }
                // Stamping after the merge makes every row of this call report the chapter passed
                // in, which is the code the caller's filtrarCapitulos matches on.
                foreach (AcopiodeNecesidades resultAcopio in resultado.Values)
                {
                    resultAcopio.AnCapCod = sCapitulo;
                    acopio.Add(resultAcopio);
                }
            }
        }

        /// <summary>
        /// Accumulates one capítulo's subtree into a dictionary keyed by resource code. Subchapters
        /// recurse into the same dictionary, so a resource used in several chapters ends up as one
        /// entry with summed AnUnidad. Non-partida descompuestos are expanded into a local
        /// dictionary, stamped, filtered and merged with fusionarAcopios; partidas are added or
        /// summed directly. A summed entry keeps the capítulo and descompuesto codes of whichever
        /// source introduced it first.
        /// </summary>
        private void getAcopioNecesidadesCapituloInternal(string sObra, string sPresupuesto, string sCapitulo,
                                            Dictionary<string, AcopiodeNecesidades> acopio, bool consideraSubContratados,
                                            int iDigitosConsumo, int iDigitosPrecio)
        {
            AcopNeceDataBase acopNeceDataBase = new AcopNeceDataBase(dataBaseAccess);
            BusinessContainer<Capitulo> capituloHijoContainer = getInstance().readSubCapitulos(sObra, sPresupuesto, sCapitulo);
            foreach (Capitulo hijo in capituloHijoContainer)
            {
                if (hijo.SubcontrataTotal != 1 || consideraSubContratados)
                {
                    getAcopioNecesidadesCapituloInternal(sObra, sPresupuesto, hijo.Codigo, acopio, consideraSubContratados, iDigitosConsumo, iDigitosPrecio);
                }
            }
            
            BusinessContainer<Descompuesto> descompContainer = getInstance().readDescompuestosDeCapitulo(sObra, sPresupuesto, sCapitulo);
            foreach (Descompuesto descomp in descompContainer)
            {
                // The chapter record is read again for each descompuesto, and its subcontract
                // flags drive the filtering below.
                Capitulo capituloActual = getInstance().readCapitulo(sObra, sPresupuesto, sCapitulo);
                if (descomp.EsPartida != 1)
                {
                    Dictionary<string, AcopiodeNecesidades> descompAcopio = new Dictionary<string, AcopiodeNecesidades>();
                    if (descomp.SubcontrataTotal != 1 || consideraSubContratados)
                    {
                        getAcopioNecesidadesUnidadObraInternal(sObra, sPresupuesto, descomp.CodigoUnidadObra,
                                                                Math.Round(descomp.UnidadesUnidadObra, iDigitosConsumo),
                                                                descompAcopio, consideraSubContratados,
                                                                iDigitosConsumo, iDigitosPrecio);
                        foreach (AcopiodeNecesidades descAcop in descompAcopio.Values)
                        {
                            descAcop.AnCapCod = descomp.Capitulo;
                            descAcop.AnDesCod = descomp.Codigo;
                            descAcop.AnDesCon = descomp.Contrato;
                        }
                        // Filtering runs on the local dictionary before the merge, so only this
                        // descompuesto's own contributions are dropped there.
                        if (!consideraSubContratados)
                        {
                            filtrarCapitulos(descompAcopio, capituloActual);
                            filtrarDescompuestos(descompAcopio, descomp);
                        }
                        fusionarAcopios(acopio, descompAcopio);
                    }
                }
                else
                {
                    if (acopio.ContainsKey(descomp.CodigoUnidadObra))
                    {
                        // Partidas add their Unidades rounded to the consumption decimals; with
                        // two decimals 12.345 becomes 12.34, since Math.Round on a decimal rounds
                        // midpoints to even.
                        acopio[descomp.CodigoUnidadObra].AnUnidad += Math.Round(descomp.Unidades, iDigitosConsumo);
                    }
                    else
                    {
                        AcopiodeNecesidades nuevo = new AcopiodeNecesidades();
                        nuevo.ObrCod = sObra;
                        nuevo.Presupuesto = sPresupuesto;
                        nuevo.AnUniCod = descomp.CodigoUnidadObra;
                        nuevo.AnTipUni = "PAR";
                        nuevo.AnCapCod = descomp.Capitulo;
                        nuevo.AnDesCod = descomp.Codigo;
                        nuevo.AnDesCon = descomp.Contrato;
                        nuevo.AnEmpCod = " ";
                        nuevo.AnArtCod = " ";
                        nuevo.DescripcionUnitario = descomp.Descripcion;
                        // The unit price of a new partida entry is its PrecioCostoPartida rounded
                        // to the budget's cost-price decimals.
                        nuevo.PrecioUnitario = Math.Round(descomp.PrecioCostoPartida, iDigitosPrecio);
                        nuevo.AnUnidad = Math.Round(descomp.Unidades, iDigitosConsumo);
                        nuevo.UnidadMedida = descomp.TipoDescompuesto;
                        acopio.Add(descomp.CodigoUnidadObra, nuevo);
                    }
                    if (!consideraSubContratados)
                    {
                        // After a partida is added, the chapter filter runs over the whole shared
                        // dictionary, removing any entry carrying this chapter's code and an
                        // excluded type, not only the new one.
                        filtrarCapitulos(acopio, capituloActual);
                    }
                }
                // The descompuesto filter likewise runs over the shared dictionary for every
                // descompuesto, partida or not, removing entries whose capítulo and descompuesto
                // codes match it.
                if (!consideraSubContratados)
                {
                    filtrarDescompuestos(acopio, descomp);
                }
            }
        }

        /// <summary>
        /// Flat-container variant for the unidad de obra level: each descompuesto gets its own
        /// dictionary, so resources are summed within one descompuesto but kept as separate rows
        /// across descompuestos and chapters. Non-partidas are expanded with their Unidades
        /// rounded; partidas become a single PAR row. Rows are filtered by the descompuesto's
        /// flags, stamped with its code and appended; subchapters are processed first, each
        /// followed by its chapter filter.
        /// </summary>
        private void getAcopioNecesidadesCapituloInternalAux(string sObra, string sPresupuesto, string sCapitulo,
                                            BusinessContainer<AcopiodeNecesidades> acopio, bool consideraSubContratados,
                                            int iDigitosConsumo, int iDigitosPrecio)
        {
            AcopNeceDataBase acopNeceDataBase = new AcopNeceDataBase(dataBaseAccess);
            BusinessContainer<Capitulo> capituloHijoContainer = getInstance().readSubCapitulos(sObra, sPresupuesto, sCapitulo);
            foreach (Capitulo hijo in capituloHijoContainer)
            {
                if (hijo.SubcontrataTotal != 1 || consideraSubContratados)
                {
                    getAcopioNecesidadesCapituloInternalAux(sObra, sPresupuesto, hijo.Codigo, acopio, consideraSubContratados, iDigitosConsumo, iDigitosPrecio);
                }
                if (!consideraSubContratados)
                {
                    filtrarCapitulos(acopio, hijo);
                }
            }

            BusinessContainer<Descompuesto> descompContainer = getInstance().readDescompuestosDeCapitulo(sObra, sPresupuesto, sCapitulo);
            foreach (Descompuesto descomp in descompContainer)
            {
                Dictionary<string, AcopiodeNecesidades> descompAcopio = new Dictionary<string, AcopiodeNecesidades>();
                if (descomp.EsPartida != 1)
                {
                    Dictionary<string, AcopiodeNecesidades> descompAcopio2 = new Dictionary<string, AcopiodeNecesidades>();
                    if (descomp.SubcontrataTotal != 1 || consideraSubContratados)
                    {
                        // This expansion is keyed by descomp.Codigo and scaled by
                        // descomp.Unidades, whereas the capítulo builders use CodigoUnidadObra and
                        // UnidadesUnidadObra.
                        getAcopioNecesidadesUnidadObraInternal(sObra, sPresupuesto, descomp.Codigo,
                                                                Math.Round(descomp.Unidades, iDigitosConsumo),
                                                                descompAcopio2, consideraSubContratados,
                                                                iDigitosConsumo, iDigitosPrecio);
                        foreach (AcopiodeNecesidades descAcop in descompAcopio2.Values)
                        {
                            descAcop.AnCapCod = descomp.Capitulo;
                            descAcop.AnDesCod = descomp.Codigo;
                            descAcop.AnDesCon = descomp.Contrato;
                            // Re-keying by AnUniCod matches the keys of descompAcopio2, because
                            // the expansion stores every entry under its own code, so no key
                            // repeats here.
                            descompAcopio.Add(descAcop.AnUniCod, descAcop);
                        }
                    }
                }
                else
                {
                    if (descompAcopio.ContainsKey(descomp.CodigoUnidadObra))
                    {
                        descompAcopio[descomp.CodigoUnidadObra].AnUnidad += Math.Round(descomp.Unidades, iDigitosConsumo);
                    }
                    else
                    {
                        AcopiodeNecesidades nuevo = new AcopiodeNecesidades();
                        nuevo.ObrCod = sObra;
                        nuevo.Presupuesto = sPresupuesto;
                        nuevo.AnUniCod = descomp.CodigoUnidadObra;
                        nuevo.AnTipUni = "PAR";
                        nuevo.AnCapCod = descomp.Capitulo;
                        nuevo.AnDesCod = descomp.Codigo;
                        nuevo.AnDesCon = descomp.Contrato;
                        nuevo.AnEmpCod = " ";
                        nuevo.AnArtCod = " ";
                        nuevo.DescripcionUnitario = descomp.Descripcion;
                        nuevo.PrecioUnitario = Math.Round(descomp.PrecioCostoPartida, iDigitosPrecio);
                        nuevo.AnUnidad = Math.Round(descomp.Unidades, iDigitosConsumo);
                        nuevo.UnidadMedida = descomp.TipoDescompuesto;
                        descompAcopio.Add(descomp.CodigoUnidadObra, nuevo);
                    }
                }

                // Filtering happens per descompuesto before the rows are appended, so excluded
                // types of one descompuesto never reach the shared container.
                if (!consideraSubContratados)
                {
                    filtrarDescompuestos(descompAcopio, descomp);
                }
                foreach (AcopiodeNecesidades acopNec in descompAcopio.Values)
                {
                    // AnDesCod is stamped again after filtering, so every row appended here
                    // carries the code of the descompuesto it was built from.
                    acopNec.AnDesCod = descomp.Codigo;
                    acopio.Add(acopNec);
                }
            }
        }

        /// <summary>
        /// Expands one descompuesto into resource quantities for a count dConsumo, adding them into
        /// acopio keyed by code. Nested non-partida sub-descompuestos recurse with the count
        /// multiplied and rounded: a count of 10 with 2.5 of a sub-descompuesto holding 0.4 of a
        /// unitario gives 10 × 2.5 = 25, then 25 × 0.4 = 10 units. Each contribution is rounded
        /// before it is added, so totals are sums of rounded parts.
        /// </summary>
        private void getAcopioNecesidadesUnidadObraInternal(string sObra, string sPresupuesto, string sDescompuesto,
                                                            decimal dConsumo, Dictionary<string, AcopiodeNecesidades> acopio,
                                                            bool consideraSubContratados, int iDigitosConsumo, int iDigitosPrecio)
        {
            AcopNeceDataBase acopNeceDataBase = new AcopNeceDataBase(dataBaseAccess);
            BusinessContainer<Descompuesto> descompContainer = getInstance().readDescompuestosDeDescompuesto(sObra, sPresupuesto, sDescompuesto);
            foreach (Descompuesto descomp in descompContainer)
            {
                if (descomp.EsPartida != 1)
                {
                    if (descomp.SubcontrataTotal != 1 || consideraSubContratados)
                    {
                        // The recursion takes the sub-descompuesto's own obra and presupuesto and
                        // is skipped entirely when it is fully subcontracted and
                        // consideraSubContratados is false.
                        getAcopioNecesidadesUnidadObraInternal(descomp.Obra, descomp.Presupuesto, descomp.CodigoSubdescompuesto,
                                                              Math.Round(dConsumo * descomp.UnidadesSubdescompuesto, iDigitosConsumo),
                                                              acopio, consideraSubContratados, iDigitosConsumo, iDigitosPrecio);
                    }
                }
                else
                {
                    if (acopio.ContainsKey(descomp.CodigoUnidadObra))
                    {
                        acopio[descomp.CodigoUnidadObra].AnUnidad += Math.Round(dConsumo * descomp.UnidadesSubdescompuesto, iDigitosConsumo);
                    }
                    else
                    {
                        AcopiodeNecesidades nuevo = new AcopiodeNecesidades();
                        nuevo.ObrCod = sObra;
                        nuevo.Presupuesto = sPresupuesto;
                        nuevo.AnUniCod = descomp.Codigo;
                        nuevo.AnTipUni = "PAR";
                        nuevo.AnCapCod = descomp.Capitulo;
                        nuevo.AnDesCod = sDescompuesto;
                        nuevo.AnDesCon = descomp.Contrato;
                        nuevo.AnEmpCod = " ";
                        nuevo.AnArtCod = " ";
                        nuevo.DescripcionUnitario = descomp.Descripcion;
                        nuevo.PrecioUnitario = Math.Round(descomp.PrecioCostoPartida, iDigitosPrecio);
                        // A partida's quantity is the parent count times its
                        // UnidadesSubdescompuesto, and AnDesCod records the parent descompuesto it
                        // was reached through.
                        nuevo.AnUnidad = Math.Round(dConsumo * descomp.UnidadesSubdescompuesto, iDigitosConsumo);
                        nuevo.UnidadMedida = descomp.TipoDescompuesto;
                        acopio.Add(descomp.Codigo, nuevo);
                    }
                }
            }

            // Direct unitarios are read after the sub-descompuestos, so a unitario also reached
            // through a nested descompuesto is summed into the same entry.
            BusinessContainer<Unitario> unitariosContainer = getInstance().readUnitariosDeDescompuesto(sObra, sPresupuesto, sDescompuesto);
            foreach (Unitario unit in unitariosContainer)
            {
                if (acopio.ContainsKey(unit.Codigo))
                {
                    acopio[unit.Codigo].AnUnidad += Math.Round(dConsumo * unit.Unidades, iDigitosConsumo);
                }
                else
                {
                    AcopiodeNecesidades nuevo = new AcopiodeNecesidades();
                    nuevo.ObrCod = sObra;
                    nuevo.Presupuesto = sPresupuesto;
                    nuevo.AnUniCod = unit.Codigo;
                    // AnTipUni takes the unitario's Naturaleza, which the filtrar helpers compare
                    // with MAO, MAQ and MAT; AnCapCod is a single space until a capítulo builder
                    // stamps it.
                    nuevo.AnTipUni = unit.Naturaleza;
                    nuevo.AnCapCod = " ";
                    nuevo.AnDesCod = sDescompuesto;
                    nuevo.AnEmpCod = " ";
                    nuevo.AnArtCod = " ";
                    nuevo.DescripcionUnitario = unit.Descripcion;
                    nuevo.PrecioUnitario = Math.Round(unit.PrecioCompra, iDigitosPrecio);
                    nuevo.AnUnidad = Math.Round(dConsumo * unit.Unidades, iDigitosConsumo);
                    nuevo.UnidadMedida = unit.UnidadMedida;
                    acopio.Add(unit.Codigo, nuevo);
                }
            }
        }

        /// <summary>
        /// Sums Total over the container; an empty container gives 0. How Total is derived is left
        /// to the business object.
        /// </summary>
        public decimal getTotalAcopNece(BusinessContainer<AcopiodeNecesidades> objAcopNeceContainer)
        {
            decimal dTotal = 0;
            foreach (AcopiodeNecesidades objAcopioNece in objAcopNeceContainer)
                dTotal += objAcopioNece.Total;
            return dTotal;
        }

        /// <summary>
        /// Applies each edited row through updateAcopNece, so every price change and its cascade
        /// commit separately; rows failing validation are skipped, and an exception stops the loop
        /// with earlier rows already committed.
        /// </summary>
        public void getAjusteManual(Dictionary<string, AcopiodeNecesidades> objUnitarios)
        {
            foreach (AcopiodeNecesidades acopNece in objUnitarios.Values)
                updateAcopNece(acopNece);
        }

        /// <summary>
        /// Raises each non-zero unit price by dPorcentaje percent and writes it back through
        /// updateAcopNece. With price 20 and dPorcentaje 10 the new price is 20 + 20 × 0.1 = 22; a
        /// negative percentage lowers it. Zero prices are neither changed nor written.
        /// </summary>
        public void getAjusteMasivo(decimal dPorcentaje, BusinessContainer<AcopiodeNecesidades> objAcopNeceContainer)
        {
            foreach (AcopiodeNecesidades acopNece in objAcopNeceContainer)
            {
                if (acopNece.PrecioUnitario != 0)
                {
                    acopNece.PrecioUnitario = acopNece.PrecioUnitario + (acopNece.PrecioUnitario * (dPorcentaje / 100));
                    updateAcopNece(acopNece);
                }
            }
        }

        /// <summary>
        /// Returns the obra's cost budget code as the persistence object resolves it; the
        /// unitario-based readAcopNece uses this code for its lookups.
        /// </summary>
        public string getCodigoPresupuestoCosto(string sObra)
        {
            AcopNeceDataBase objAcopNeceDataBase = new AcopNeceDataBase(dataBaseAccess);
            return objAcopNeceDataBase.getCodigoPresupuestoCosto(sObra);
        }

        /// <summary>
        /// Adds ordered units from the order lines (PediLin) to each row's UnidadesPedidas, matched
        /// at the level in sNivel: "0" by obra and resource, "1" also by capítulo, "2" also by
        /// descompuesto and contrato. Any other value reads nothing. Values are added to whatever
        /// the row already holds, so calling it twice counts the lines twice.
        /// </summary>
        public void getAcopNeceUnidadesPedidas(BusinessContainer<AcopiodeNecesidades> objAcopNeceContainer, string sNivel)
        {
            foreach (AcopiodeNecesidades objAcopNece in objAcopNeceContainer)
            {
                // A fresh container per row keeps one row's order lines from being summed into the
                // next.
                PediLinDataBaseContainer objPediLinContainer = new PediLinDataBaseContainer(dataBaseAccess);
                switch (sNivel)
                {
                    case "0":
                        objPediLinContainer.readPediLinbyAcopNeceGlobal(objAcopNece.ObrCod, objAcopNece.AnUniCod);
                        break;
                    case "1":
                        objPediLinContainer.readPediLinbyAcopNeceCapitulo(objAcopNece.ObrCod, objAcopNece.AnUniCod, objAcopNece.AnCapCod);
                        break;
                    case "2":
                        objPediLinContainer.readPediLinbyAcopNeceUnidObra(objAcopNece.ObrCod, objAcopNece.AnUniCod, objAcopNece.AnCapCod, objAcopNece.AnDesCod, objAcopNece.AnDesCon.ToString());
                        break;
                }

                foreach (PediLinDataBase objPediLinDataBase in objPediLinContainer)
                    objAcopNece.UnidadesPedidas += objPediLinDataBase.getpeLUni();
            }
        }

        /// <summary>
        /// Same level matching as getAcopNeceUnidadesPedidas, but sums received units from the cost
        /// records (Cosfaol) into UnidadesRecibidas, again adding to the current value.
        /// </summary>
        public void getAcopNeceUnidadesRecibidas(BusinessContainer<AcopiodeNecesidades> objAcopNeceContainer, string sNivel)
        {
            foreach (AcopiodeNecesidades objAcopNece in objAcopNeceContainer)
            {
                CosfaolDataBaseContainer objCosFaolContainer = new CosfaolDataBaseContainer(dataBaseAccess);
                switch (sNivel)
                {
                    case "0":
                        objCosFaolContainer.readCosFaolbyAcopNeceGlobal(objAcopNece.ObrCod, objAcopNece.AnUniCod);
                        break;
                    case "1":
                        objCosFaolContainer.readCosFaolbyAcopNeceCapitulo(objAcopNece.ObrCod, objAcopNece.AnUniCod, objAcopNece.AnCapCod);
                        break;
                    case "2":
                        objCosFaolContainer.readCosFaolbyAcopNeceUnidObra(objAcopNece.ObrCod, objAcopNece.AnUniCod, objAcopNece.AnCapCod, objAcopNece.AnDesCod, objAcopNece.AnDesCon.ToString());
                        break;
                }

                foreach (CosfaolDataBase objCosfaolDataBase in objCosFaolContainer)
                    objAcopNece.UnidadesRecibidas += objCosfaolDataBase.getFCGLUNI();
            }
        }

        /// <summary>
        /// Maps the stored columns of a row onto a new business object marked Clean; Presupuesto,
        /// description, price and unit of measure are not among them and stay unset.
        /// </summary>
        private AcopiodeNecesidades objectDataBaseToObject(AcopNeceDataBase acopNeceDataBase)
        {
            AcopiodeNecesidades acopNece = new AcopiodeNecesidades();
            acopNece.ObrCod = acopNeceDataBase.getObrCod();
            acopNece.AnCont = acopNeceDataBase.getAnCont();
            acopNece.AnCapCod = acopNeceDataBase.getAnCapCod();
            acopNece.AnDesCod = acopNeceDataBase.getAnDesCod();
            acopNece.AnDesCon = acopNeceDataBase.getAnDesCon();
            acopNece.AnUniCod = acopNeceDataBase.getAnUniCod();
            acopNece.AnUnidad = acopNeceDataBase.getAnUnidad();
            acopNece.AnTipUni = acopNeceDataBase.getAnTipUni();
            acopNece.AnEmpCod = acopNeceDataBase.getAnEmpCod();
            acopNece.AnArtCod = acopNeceDataBase.getAnArtCod();
            acopNece.PersistenceState = PersistenceStateEnum.Clean;
            return acopNece;
        }

        /// <summary>
        /// Like objectDataBaseToObject but also copies the description and unit price the readers
        /// placed on the database object; decimal counts and unit of measure are not copied, so
        /// callers set them afterwards.
        /// </summary>
        private AcopiodeNecesidades objectDataBaseToObjectForAcopio(AcopNeceDataBase acopNeceDataBase)
        {
            AcopiodeNecesidades acopNece = new AcopiodeNecesidades();
            acopNece.DescripcionUnitario = acopNeceDataBase.getDescripcionUnitario();
            acopNece.PrecioUnitario = acopNeceDataBase.getPrecioUnitario();
            acopNece.AnUniCod = acopNeceDataBase.getAnUniCod();
            acopNece.AnUniCod = acopNeceDataBase.getAnUniCod();
            acopNece.AnTipUni = acopNeceDataBase.getAnTipUni();
            acopNece.AnUnidad = acopNeceDataBase.getAnUnidad();
            acopNece.AnCapCod = acopNeceDataBase.getAnCapCod();
            acopNece.AnDesCod = acopNeceDataBase.getAnDesCod();
            acopNece.AnDesCon = acopNeceDataBase.getAnDesCon();
            acopNece.AnCont = acopNeceDataBase.getAnCont();
            acopNece.ObrCod = acopNeceDataBase.getObrCod();
            acopNece.AnArtCod = acopNeceDataBase.getAnArtCod();
            acopNece.AnEmpCod = acopNeceDataBase.getAnEmpCod();
            acopNece.PersistenceState = PersistenceStateEnum.Clean;
            return acopNece;
        }

        /// <summary>
        /// Reverse mapping of the stored columns only; description, price, Presupuesto and decimal
        /// counts never reach the database object.
        /// </summary>
        private AcopNeceDataBase objectToObjectDataBase(AcopiodeNecesidades acopNece)
        {
            AcopNeceDataBase acopNeceDataBase = new AcopNeceDataBase(dataBaseAccess);
            acopNeceDataBase.setObrCod(acopNece.ObrCod);
            acopNeceDataBase.setAnCont(acopNece.AnCont);
            acopNeceDataBase.setAnCapCod(acopNece.AnCapCod);
            acopNeceDataBase.setAnDesCod(acopNece.AnDesCod);
            acopNeceDataBase.setAnDesCon(acopNece.AnDesCon);
            acopNeceDataBase.setAnUniCod(acopNece.AnUniCod);
            acopNeceDataBase.setAnUnidad(acopNece.AnUnidad);
            acopNeceDataBase.setAnTipUni(acopNece.AnTipUni);
            acopNeceDataBase.setAnEmpCod(acopNece.AnEmpCod);
            acopNeceDataBase.setAnArtCod(acopNece.AnArtCod);
            return acopNeceDataBase;
        }

        #region Acopio de Necesidades en Excel
        /// <summary>
        /// Método que obtiene las TablaDatos asociadas a los AcopNece para los excels
        /// </summary>
        /// <param name="objBusinessContainer">Datos BusinessContainer de AcopiodeNecesidades</param>
        /// <param name="sNivel">Nivel</param>
        /// <param name="sDescripcion">Descripcion</param>
        /// <param name="sPresupuestoDesc">Presupuesto Descripcion</param>
        /// <param name="sTotal">Total formateado</param>
        /// <returns></returns>
        public System.Data.DataSet getDataSetAcopioNecesidades(BusinessContainer<AcopiodeNecesidades> objBusinessContainer, string sNivel, string sDescripcion, string sPresupuestoDesc, string sTotal)
        {

            // Every column is a string, so numbers are stored already formatted with the budget's
            // decimals, and sTotal is repeated unchanged on every row.
            System.Data.DataSet dataSet = new System.Data.DataSet();
            System.Data.DataTable dataTable = new System.Data.DataTable("AcopNece");
            String FormatoDecimalesConsumo, FormatoDecimalesPrecio, FormatoDecimalesCosto;

            // Decimals come from the first element's obra and presupuesto, so the container must
            // hold at least one row and those counts are applied to all rows.
            int iDecimalesConsumo = getInstance().getDecimalesCantidadPresupuesto(objBusinessContainer[0].ObrCod, objBusinessContainer[0].Presupuesto);
            FormatoDecimalesConsumo = iDecimalesConsumo.ToString();

            int iDecimalesPresupuesto = getInstance().getDecimalesPCostoPresupuesto(objBusinessContainer[0].ObrCod, objBusinessContainer[0].Presupuesto);
            FormatoDecimalesPrecio = iDecimalesPresupuesto.ToString();

            FormatoDecimalesCosto = getInstance().getDecimalesCalculoCostoPresupuesto(objBusinessContainer[0].ObrCod, objBusinessContainer[0].Presupuesto).ToString();

            dataTable.Columns.Add("TipoAcopio", typeof(string));
            dataTable.Columns.Add("ObrCod", typeof(string));
            dataTable.Columns.Add("ObrDesc", typeof(string));
            dataTable.Columns.Add("TpreCod", typeof(string));
            dataTable.Columns.Add("TpreDesc", typeof(string));
            dataTable.Columns.Add("AnCapCod", typeof(string));
            dataTable.Columns.Add("AnDesCod", typeof(string));
            dataTable.Columns.Add("AnDesCon", typeof(string));
            dataTable.Columns.Add("AnUnidad", typeof(string));
            dataTable.Columns.Add("DescripcionUnitario", typeof(string));
            dataTable.Columns.Add("AnTipUni", typeof(string));
            dataTable.Columns.Add("UnidadMedida", typeof(string));
            dataTable.Columns.Add("AnUniCod", typeof(string));
            dataTable.Columns.Add("UnidadesPedidas", typeof(string));
            dataTable.Columns.Add("UnidadesRecibidas", typeof(string));
            dataTable.Columns.Add("PrecioUnitario", typeof(string));
            dataTable.Columns.Add("Total", typeof(string));
            dataTable.Columns.Add("GestionCompras", typeof(string));
            dataTable.Columns.Add("SubTotal", typeof(string));

            foreach (AcopiodeNecesidades objbuscadorAcopNece in objBusinessContainer)
            {
                System.Data.DataRow dataRow = dataTable.NewRow();
                dataTable.Rows.Add(dataRow);

                dataRow["TipoAcopio"] = sNivel;
                dataRow["ObrCod"] = objbuscadorAcopNece.ObrCod;
                dataRow["ObrDesc"] = sDescripcion;
                dataRow["TpreCod"] = objbuscadorAcopNece.Presupuesto;
                dataRow["TpreDesc"] = sPresupuestoDesc;
                dataRow["AnCapCod"] = objbuscadorAcopNece.AnCapCod;
                dataRow["AnDesCod"] = objbuscadorAcopNece.AnDesCod;
                dataRow["AnDesCon"] = objbuscadorAcopNece.AnDesCon;

                // The N format with a digit count fixes the decimals and adds group separators by
                // the current culture; N2 turns 1234.5 into 1,234.50 under an English culture.
                dataRow["AnUnidad"] = objbuscadorAcopNece.AnUnidad.ToString("N" + FormatoDecimalesConsumo); 
                dataRow["DescripcionUnitario"] = objbuscadorAcopNece.DescripcionUnitario;
                dataRow["AnTipUni"] = objbuscadorAcopNece.AnTipUni;
                dataRow["UnidadMedida"] = objbuscadorAcopNece.UnidadMedida;
                dataRow["AnUniCod"] = objbuscadorAcopNece.AnUniCod;
                dataRow["UnidadesPedidas"] =  objbuscadorAcopNece.UnidadesPedidas.ToString("N" + FormatoDecimalesConsumo);
                dataRow["UnidadesRecibidas"] = objbuscadorAcopNece.UnidadesRecibidas.ToString("N" + FormatoDecimalesConsumo); 
                dataRow["PrecioUnitario"] = objbuscadorAcopNece.PrecioUnitario.ToString("N" + FormatoDecimalesPrecio);

                dataRow["Total"] = objbuscadorAcopNece.Total.ToString("N" + FormatoDecimalesCosto); 
                // GestionCompras is SI only when both AnEmpCod and AnArtCod are non-null and
                // differ from a single space, the value the builders use for blank codes.
                if (objbuscadorAcopNece.AnEmpCod != null && objbuscadorAcopNece.AnEmpCod != " " && objbuscadorAcopNece.AnArtCod != null && objbuscadorAcopNece.AnArtCod != " ")
                {
                    dataRow["GestionCompras"] = "SI";
                }
                else
                {
                    dataRow["GestionCompras"] = "NO";
                }
                dataRow["SubTotal"] = sTotal;   
            } 

            // The view sorts by capítulo, descompuesto and resource code as text, so 10 sorts
            // before 9. Rows are copied into a clone in view order because sorting a view does not
            // reorder the table's own rows.
            System.Data.DataView dataViewDataTable = dataTable.DefaultView;
            dataViewDataTable.Sort = "AnCapCod, AnDesCod, AnUniCod";
            System.Data.DataTable dataTableOrdenada = dataTable.Clone();

            foreach (System.Data.DataRowView dataRowViewDataTable in dataViewDataTable)  
            {
                System.Data.DataRow dataRowOrdenada = dataTableOrdenada.NewRow();
                dataTableOrdenada.Rows.Add(dataRowOrdenada);

                // Columns are matched by Caption, which equals the column name here because no
                // caption was set.
                foreach (System.Data.DataColumn dataColumnLink in dataTable.Columns)
                {
                    dataRowOrdenada[dataColumnLink.Caption.ToString()] = dataRowViewDataTable[dataColumnLink.Caption.ToString()];
                }
            }

            dataSet.Tables.Add(dataTableOrdenada);
            return dataSet;
        }
        #endregion 


        /// <summary>
        /// Delegates to the container's check for a stored row with this obra, capítulo, budget,
        /// descompuesto, contrato and unitario.
        /// </summary>
        public bool existsAcopeNece(string sCodigoObra,
                                    string sCodigoCapitulo,
                                    string sTPreCod,
                                    string sCodigoDescompuesto,
                                    long iCodigoContrato,
                                    string sCodigoUnitario)
        {
            AcopNeceDataBaseContainer objAcopNeceContainer = new AcopNeceDataBaseContainer(dataBaseAccess);
            return objAcopNeceContainer.existsAcopeNece(sCodigoObra, sCodigoCapitulo, sTPreCod, sCodigoDescompuesto, iCodigoContrato, sCodigoUnitario);
        }

        /// <summary>
        /// Checks by unitario code alone, with no obra or budget argument.
        /// </summary>
        public bool existsAcopeNece(string sCodigoUnitario)
        {
            AcopNeceDataBaseContainer objAcopNeceContainer = new AcopNeceDataBaseContainer(dataBaseAccess);
            return objAcopNeceContainer.existsAcopeNece(sCodigoUnitario);
        }

        /// <summary>
        /// Reads stored capítulo-level rows for one obra and unitario and enriches them as
        /// readAcopNeceObra does: PAR rows from the partida record, others from the unitario, price
        /// rounded to the budget's cost-price decimals and unit of measure set afterwards. Decimal
        /// counts are not copied onto the returned objects.
        /// </summary>
        public BusinessContainer<AcopiodeNecesidades> getAcopiodeNecesidadesNivelCapitulos(string obra, string unitario, string presupuesto)
        {
            try
            {
                AcopNeceDataBaseContainer acopNeceDataBaseContainer = new AcopNeceDataBaseContainer(dataBaseAccess);
                acopNeceDataBaseContainer.getNivelCapitulos(obra, unitario);
                BusinessContainer<AcopiodeNecesidades> acopioContainer = new BusinessContainer<AcopiodeNecesidades>();
                AcopiodeNecesidades objAcopNece = new AcopiodeNecesidades();
                int dConsumo = getInstance().getDecimalesCantidadPresupuesto(obra, presupuesto);
                int dPrecio = getInstance().getDecimalesPCostoPresupuesto(obra, presupuesto);
                int dTotal = getInstance().getDecimalesCalculoCostoPresupuesto(obra, presupuesto);
                foreach (AcopNeceDataBase acopNeceDataBase in acopNeceDataBaseContainer)
                {
                    String sUnidadMedida = string.Empty;
                    if (acopNeceDataBase.getAnTipUni() == "PAR")
                    {
                        PardescoDataBase partidaDropdown = new PardescoDataBase(dataBaseAccess);
                        partidaDropdown.setObrCod(obra); 
                        partidaDropdown.setTPreCod(presupuesto);
                        partidaDropdown.setPardesCod(acopNeceDataBase.getAnUniCod());
                        if (partidaDropdown.read())
                        {
                            acopNeceDataBase.setDescripcionUnitario(partidaDropdown.getPardesDes());
                            acopNeceDataBase.setPrecioUnitario(Math.Round(partidaDropdown.getPardesPC2(), dPrecio));
                            sUnidadMedida = partidaDropdown.getPardesTipu();
                        }
                    }
                    else
                    {
                        ParUnitDataBase unitarioDropdown = new ParUnitDataBase(dataBaseAccess);
                        unitarioDropdown.setObrCod(obra); 
                        unitarioDropdown.setTpreCod(presupuesto);
                        unitarioDropdown.setParUniCod(acopNeceDataBase.getAnUniCod());
                        if (unitarioDropdown.read())
                        {
                            acopNeceDataBase.setDescripcionUnitario(unitarioDropdown.getParUniDes());
                            acopNeceDataBase.setPrecioUnitario(Math.Round(unitarioDropdown.getParUniPc(), dPrecio));
                            sUnidadMedida = unitarioDropdown.getParUniTipUni();
                        }
                    }
                    acopNeceDataBase.setDecimalesPrecio(dPrecio);
                    acopNeceDataBase.setDecimalesConsumo(dConsumo);
                    acopNeceDataBase.setDecimalesTotal(dTotal);
                    objAcopNece = objectDataBaseToObjectForAcopio(acopNeceDataBase);
                    objAcopNece.Presupuesto = presupuesto;
                    objAcopNece.UnidadMedida = sUnidadMedida;
                    acopioContainer.Add(objAcopNece);
                }

                return acopioContainer;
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
        /// Same enrichment for the unidad-de-obra rows of one unitario within a capítulo; unlike
        /// the capítulo reader it also sets the three decimal counts on each returned object.
        /// </summary>
        public BusinessContainer<AcopiodeNecesidades> getAcopiodeNecesidadesNivelUnidadDeObra(string obra, string unitario, string capitulo, string presupuesto)
        {
            try
            {
                AcopNeceDataBaseContainer acopNeceDataBaseContainer = new AcopNeceDataBaseContainer(dataBaseAccess);
                acopNeceDataBaseContainer.getNivelUnidadDeObra(obra, unitario, capitulo);
                BusinessContainer<AcopiodeNecesidades> acopioContainer = new BusinessContainer<AcopiodeNecesidades>();
                AcopiodeNecesidades objAcopNece = new AcopiodeNecesidades();
                int dConsumo = getInstance().getDecimalesCantidadPresupuesto(obra, presupuesto);
                int dPrecio = getInstance().getDecimalesPCostoPresupuesto(obra, presupuesto);
                int dTotal = getInstance().getDecimalesCalculoCostoPresupuesto(obra, presupuesto);
                foreach (AcopNeceDataBase acopNeceDataBase in acopNeceDataBaseContainer)
                {
                    String sUnidadMedida = string.Empty;
                    if (acopNeceDataBase.getAnTipUni() == "PAR")
                    {
                        PardescoDataBase partidaDropdown = new PardescoDataBase(dataBaseAccess);
                        partidaDropdown.setObrCod(obra);
                        partidaDropdown.setTPreCod(presupuesto);
                        partidaDropdown.setPardesCod(acopNeceDataBase.getAnUniCod());
                        if (partidaDropdown.read())
                        {
                            acopNeceDataBase.setDescripcionUnitario(partidaDropdown.getPardesDes());
                            acopNeceDataBase.setPrecioUnitario(Math.Round(partidaDropdown.getPardesPC2(), dPrecio));
                            sUnidadMedida = partidaDropdown.getPardesTipu();
                        }
                    }
                    else
                    {
                        ParUnitDataBase unitarioDropdown = new ParUnitDataBase(dataBaseAccess);
                        unitarioDropdown.setObrCod(obra);
                        unitarioDropdown.setTpreCod(presupuesto);
                        unitarioDropdown.setParUniCod(acopNeceDataBase.getAnUniCod());
                        if (unitarioDropdown.read())
                        {
                            acopNeceDataBase.setDescripcionUnitario(unitarioDropdown.getParUniDes());
                            acopNeceDataBase.setPrecioUnitario(Math.Round(unitarioDropdown.getParUniPc(), dPrecio));
                            sUnidadMedida = unitarioDropdown.getParUniTipUni();
                        }
                    }
                    acopNeceDataBase.setDecimalesPrecio(dPrecio);
                    acopNeceDataBase.setDecimalesConsumo(dConsumo);
                    acopNeceDataBase.setDecimalesTotal(dTotal);
                    objAcopNece = objectDataBaseToObjectForAcopio(acopNeceDataBase);
                    objAcopNece.Presupuesto = presupuesto;
                    objAcopNece.UnidadMedida = sUnidadMedida;
                    // Set here because objectDataBaseToObjectForAcopio does not copy them, and
                    // updateAcopNece passes these counts to the cost recalculation.
                    objAcopNece.DecimalesConsumo = dConsumo;
                    objAcopNece.DecimalesPrecio = dPrecio;
                    objAcopNece.DecimalesTotal = dTotal;
                    acopioContainer.Add(objAcopNece);
                }

                return acopioContainer;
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
        /// Reads the resource rows of one unidad de obra identified by capítulo, code and contrato,
        /// enriched the same way and carrying the three decimal counts. The presupuesto is used
        /// only for the lookups and decimals; the container query does not receive it.
        /// </summary>
        public BusinessContainer<AcopiodeNecesidades> getAcopiodeNecesidadesRecursos(string obra, string presupuesto, string capitulo, string unidadObra, int contrato)
        {
            try
            {
                AcopNeceDataBaseContainer acopNeceDataBaseContainer = new AcopNeceDataBaseContainer(dataBaseAccess);
                acopNeceDataBaseContainer.getRecursosUnidadDeObra(obra, capitulo, unidadObra, contrato);
                BusinessContainer<AcopiodeNecesidades> acopioContainer = new BusinessContainer<AcopiodeNecesidades>();
                AcopiodeNecesidades objAcopNece = new AcopiodeNecesidades();
                int dConsumo = getInstance().getDecimalesCantidadPresupuesto(obra, presupuesto);
                int dPrecio = getInstance().getDecimalesPCostoPresupuesto(obra, presupuesto);
                int dTotal = getInstance().getDecimalesCalculoCostoPresupuesto(obra, presupuesto);
                foreach (AcopNeceDataBase acopNeceDataBase in acopNeceDataBaseContainer)
                {
                    String sUnidadMedida = string.Empty;
                    if (acopNeceDataBase.getAnTipUni() == "PAR")
                    {
                        PardescoDataBase partidaDropdown = new PardescoDataBase(dataBaseAccess);
                        partidaDropdown.setObrCod(obra);
                        partidaDropdown.setTPreCod(presupuesto);
                        partidaDropdown.setPardesCod(acopNeceDataBase.getAnUniCod());
                        if (partidaDropdown.read())
                        {
                            acopNeceDataBase.setDescripcionUnitario(partidaDropdown.getPardesDes());
                            acopNeceDataBase.setPrecioUnitario(Math.Round(partidaDropdown.getPardesPC2(), dPrecio));
                            sUnidadMedida = partidaDropdown.getPardesTipu();
                        }
                    }
                    else
                    {
                        ParUnitDataBase unitarioDropdown = new ParUnitDataBase(dataBaseAccess);
                        unitarioDropdown.setObrCod(obra);
                        unitarioDropdown.setTpreCod(presupuesto);
                        unitarioDropdown.setParUniCod(acopNeceDataBase.getAnUniCod());
                        if (unitarioDropdown.read())
                        {
                            acopNeceDataBase.setDescripcionUnitario(unitarioDropdown.getParUniDes());
                            acopNeceDataBase.setPrecioUnitario(Math.Round(unitarioDropdown.getParUniPc(), dPrecio));
                            sUnidadMedida = unitarioDropdown.getParUniTipUni();
                        }
                    }
                    acopNeceDataBase.setDecimalesPrecio(dPrecio);
                    acopNeceDataBase.setDecimalesConsumo(dConsumo);
                    acopNeceDataBase.setDecimalesTotal(dTotal);
                    objAcopNece = objectDataBaseToObjectForAcopio(acopNeceDataBase);
                    objAcopNece.Presupuesto = presupuesto;
                    objAcopNece.UnidadMedida = sUnidadMedida;
                    objAcopNece.DecimalesConsumo = dConsumo;
                    objAcopNece.DecimalesPrecio = dPrecio;
                    objAcopNece.DecimalesTotal = dTotal;
                    acopioContainer.Add(objAcopNece);
                }

                return acopioContainer;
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
    }
}
