/*
 * Maps a budget's unitarios between Unitario objects and persistence rows, and keeps those rows
 * consistent. The rows are the unitario row (ParUnit), its link to a parent descompuesto
 * (Pardesc3), its numbered description lines (Parunit1), and the master-catalog records (Munitari
 * and Munides). Each public method builds persistence objects on the shared dataBaseAccess, sets
 * their key fields, and calls exists, read, write, update or delete. Most public methods wrap a
 * PersistenceException or any other exception in an OrathorException that carries the message and
 * the inner exception. Methods that change several rows run between getInstance() begin and commit
 * and roll back on failure, while both copiarUnitario overloads and
 * actualizarDescripcionGxUnitario open no transaction and run inside the caller's. A unitario row
 * is shared by the descompuestos of one obra and presupuesto, so deleting it from one parent
 * removes the row itself only once no link refers to it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using VelvoRia.Persistence;
using VelvoRia.Persistence.PresupuestosObra.Presupuestos;
using VelvoRia.Core.PresupuestosObra.Precios;
using VelvoRia.Utils.Enums;
using VelvoRia.Core.Util;
using VelvoRia.Core;
using VelvoRia.Persistence.PresupuestosObra.Obras;
using BrariTor;


namespace VelvoRia.Core.PresupuestosObra.Presupuestos
{
	/// <summary>
	/// Implements the controller of the component Unitario.
	/// </summary>    
    internal partial class PresupuestoController : BaseController
    {
        #region Private methods
            /// <summary>
            /// Method that...
            /// </summary>
            /// <param name="mdescomDataBase">..</param>
            /// <returns>...</returns>
            private PardescoDataBase objectDataBaseToObjectDataBase(MdescomDataBase mdescomDataBase)
            {
                // Builds a new PardescoDataBase on the shared connection from a master
                // descompuesto record (MdescomDataBase). Each Mae* getter feeds the Pardes* setter
                // of the same suffix, and both family codes are copied unchanged. The new object
                // is only populated here: nothing is written to the database, so the caller
                // decides whether to call write or update.
                PardescoDataBase pardescoDataBase = new PardescoDataBase(dataBaseAccess);
                pardescoDataBase.setPardesCod(mdescomDataBase.getMaeDesCod());
                pardescoDataBase.setPardesDes(mdescomDataBase.getMaeDesDes());
                pardescoDataBase.setPardesPC2(mdescomDataBase.getMaeDesPc2());
                pardescoDataBase.setPardesPV(mdescomDataBase.getMaeDesPv());
                pardescoDataBase.setPardesPV2(mdescomDataBase.getMaeDesPv2());
                pardescoDataBase.setPardesTipu(mdescomDataBase.getMaeDesTipU());
                pardescoDataBase.setPardesOPar(mdescomDataBase.getMaeDesOPar());
                pardescoDataBase.setPardesNumL(mdescomDataBase.getMaeDesNumL());
                pardescoDataBase.setPardesPmoi(mdescomDataBase.getMaeDesPMOI());
                pardescoDataBase.setPardesPmea(mdescomDataBase.getMaeDesPMeA());
                pardescoDataBase.setFamDesCod(mdescomDataBase.getFamDesCod());
                pardescoDataBase.setFamSDesCod(mdescomDataBase.getFamSDesCod());
                pardescoDataBase.setPardesEsp(mdescomDataBase.getMaeDesEsp());
                pardescoDataBase.setPardesDen(mdescomDataBase.getMaeDesDen());
                pardescoDataBase.setPardesLog(mdescomDataBase.getMaeDesLog());
                pardescoDataBase.setPardesPd(mdescomDataBase.getMaeDesPD());
                return pardescoDataBase;
            }
        #endregion

        #region Unitario        
            /// <summary>
            /// </summary>
            /// <returns>...</returns>
            public Unitario createUnitario()
            {
                // Returns a fresh Unitario with nothing read or written. Its PersistenceState is
                // whatever the Unitario constructor gives it, not PERSISTENT as on the objects
                // built from database rows.
                return new Unitario();
            }

            /// <summary>
            /// </summary>
            /// <returns>...</returns>
            public bool existsParunit(string sObrCod, string sTPreCod, string sParUniCod)
            {

                try
                {
                    // The three-part key of obra, presupuesto type and unitario code identifies
                    // one unitario row of a budget. exists() is asked without reading the row's
                    // other columns.
                    ParUnitDataBase parUnitDataBase = new ParUnitDataBase(dataBaseAccess);
                    parUnitDataBase.setObrCod(sObrCod);
                    parUnitDataBase.setTpreCod(sTPreCod);
                    parUnitDataBase.setParUniCod(sParUniCod);
                    return parUnitDataBase.exists();
                }
                catch (PersistenceException pe)
                {
                    // Wraps the persistence failure with the same message and keeps the original
                    // as the inner exception, so callers only have to handle OrathorException.
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception ex)
                {
                    throw new OrathorException(ex.Message, ex);
                }
            }

            /// <summary>
            /// </summary>
            /// <returns>...</returns>
            public ParUnitDataBase readParunit(string sObrCod, string sTPreCod, string sParUniCod)
            {

                try
                {
                    // Sets the same three-part key as existsParunit and then loads the row into
                    // this object through read().
                    ParUnitDataBase parUnitDataBase = new ParUnitDataBase(dataBaseAccess);
                    parUnitDataBase.setObrCod(sObrCod);
                    parUnitDataBase.setTpreCod(sTPreCod);
                    parUnitDataBase.setParUniCod(sParUniCod);
                    bool bResult = parUnitDataBase.read();
                    // A false result from read() means no row matches the key. The caller gets
                    // null instead of an exception and must check for it, as readUnitario does.
                    if (!bResult)
                    {
                        return null;
                    }
                    else
                    {
                        return parUnitDataBase;
                    }
                }
                catch (PersistenceException pe)
                {
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception ex)
                {
                    throw new OrathorException(ex.Message, ex);
                }
            }

            /// <summary>
            /// </summary>
            /// <returns>...</returns>
            public Unitario readUnitario(string sObrCod, string sTPreCod, string sParUniCod)
            {
                // readParunit already turns database errors into an OrathorException, so this
                // method has no catch block of its own.
                ParUnitDataBase parUnitDataBase = readParunit(sObrCod, sTPreCod, sParUniCod);
                if (parUnitDataBase == null)
                {
                    return null;
                }

                // The mapping marks the result PERSISTENT and fills DescompuestoPadre and Unidades
                // from the row that was read.
                return objectDataBaseToObject(parUnitDataBase);
            }

            /// <summary>
            /// </summary>
            /// <returns>...</returns>
            public Unitario readUnitario(string sMaeUniBDat, string sMaeUniCod)
            {
                // This overload reads from the master catalog, keyed by master database id and
                // unitario code, not by obra and presupuesto.
                MunitariDataBase munitariDataBase = readMunitari(sMaeUniBDat, sMaeUniCod);
                if (munitariDataBase == null)
                {
                    return null;
                }

                // This mapping fills IdBaseDatos but leaves Obra, Presupuesto, DescompuestoPadre
                // and Unidades at the values a new Unitario has.
                return objectDataBaseToObject(munitariDataBase);   
            }

            /// <summary>
            /// </summary>
            /// <returns>...</returns>
            public bool existsMunitari(string sMaeUniBDat,string sMaeUniCod)
            {

                try
                {
                    // The master unitario key has two parts, the master database id (MaeUniBDat)
                    // and the code.
                    MunitariDataBase munitariDataBase = new MunitariDataBase(dataBaseAccess);
                    munitariDataBase.setMaeUniBDat(sMaeUniBDat);
                    munitariDataBase.setMaeUniCod(sMaeUniCod);
                    return munitariDataBase.exists();
                }
                catch (PersistenceException pe)
                {
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception ex)
                {
                    throw new OrathorException(ex.Message, ex);
                }
            }

            /// <summary>
            /// </summary>
            /// <returns>...</returns>
            public MunitariDataBase readMunitari(string sMaeUniBDat,string sMaeUniCod)
            {

                try
                {
                    // Follows the same read pattern as readParunit: null when no master row
                    // matches, and the populated object otherwise.
                    MunitariDataBase munitariDataBase = new MunitariDataBase(dataBaseAccess);
                    munitariDataBase.setMaeUniBDat(sMaeUniBDat);
                    munitariDataBase.setMaeUniCod(sMaeUniCod);
                    bool bResult = munitariDataBase.read();

                    if (!bResult)
                    {
                        return null;
                    }
                    else
                    {
                        return munitariDataBase;
                    }
                }
                catch (PersistenceException pe)
                {
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception ex)
                {
                    throw new OrathorException(ex.Message, ex);
                }
            }

            /// <summary>
            /// </summary>
            public void writeMunitari(Unitario unitario)
            {
                try
                {
                    // The obra read and the master write share one transaction, so a failed write
                    // rolls back everything begun here.
                    getInstance().beginTransaction();
                    ObrasDataBase obrasDataBase = new ObrasDataBase(dataBaseAccess);
                    obrasDataBase.setOBRCOD(unitario.Obra);
                    // When the obra row cannot be read, the transaction is committed with nothing
                    // written and the method returns quietly. The caller cannot tell this case
                    // apart from a successful write.
                    if (!obrasDataBase.read())
                    {
                        getInstance().commitTransaction();
                        return;
                    }
                    // The obra row supplies the master database id, so the master record is filed
                    // under the catalog that the obra points to, not under any id held on the
                    // Unitario.
                    String sMaeUniBDat = obrasDataBase.getMaeUniBDat();
                    MunitariDataBase munitariDataBase = objectToObjectDataBase3(unitario);
                    munitariDataBase.setMaeUniBDat(sMaeUniBDat);
                    // Only write() is called, with no exists() check first, so this path is for
                    // inserting a master record. copiarUnitario2MaestroUnitario covers the
                    // insert-or-update case.
                    munitariDataBase.write();

                    getInstance().commitTransaction();
                }
                catch (PersistenceException pe)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }

            /// <summary>
            /// </summary>
            public bool existsParDesc3(string sObrCod, string sTPreCod, string sParDesCod, string sParUniCod)
            {

                try
                {
                    bool bResult = false;
                    // The link key has four parts, because one unitario can hang from several
                    // descompuestos of the same budget. lockUnitario uses this check to tell a
                    // deleted link from a locked one.
                    Pardesc3DataBase pardesc3DataBase = new Pardesc3DataBase(dataBaseAccess);
                    pardesc3DataBase.setObrCod(sObrCod);
                    pardesc3DataBase.setTPreCod(sTPreCod);
                    pardesc3DataBase.setParDesCod(sParDesCod);
                    pardesc3DataBase.setParUniCod(sParUniCod);
                    bResult = pardesc3DataBase.exists();
                    return bResult;
                }
                catch (PersistenceException pe)
                {
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception ex)
                {
                    throw new OrathorException(ex.Message, ex);
                }

            }



            /// <summary>
            /// Checks that the Unitario passed as argument is correct.
            /// </summary> 
            /// <param name="unitario">The Unitario object that it is desired to check. </param> 
            /// <returns>The result of the check.</returns>     
            public bool isValidUnitario(Unitario unitario)
            {
                // Validation rules live in Unitario.IsValid. Passing a null unitario throws a
                // NullReferenceException, which the callers here do not catch because the check
                // runs before their try blocks.
                return unitario.IsValid();
            }

            /// <summary>
            /// Method that...
            /// </summary>
            /// <param name="unitario">..</param>
            public void updateUnitario(Unitario unitario)
            {
                // An invalid unitario leads to an OrathorException with no message before any
                // transaction is opened, so nothing needs to be rolled back.
                if (isValidUnitario(unitario))
                {

                    try
                    {
                        getInstance().beginTransaction();
                        // The unitario row is inserted or updated depending on whether its key
                        // already exists. The parent link must already exist, because only
                        // update() is called on it below.
                        ParUnitDataBase parUnitDataBase = objectToObjectDataBase2(unitario);
                        if (parUnitDataBase.exists())
                        {
                            parUnitDataBase.update();
                        }
                        else
                        {
                            parUnitDataBase.write();
                        }
                        // The link row is written second, in the same transaction. If it fails,
                        // the unitario row change above is rolled back too.
                        Pardesc3DataBase pardesc3DataBase = objectToObjectDataBase(unitario);
                        pardesc3DataBase.update();
                        getInstance().commitTransaction();
                        // The state becomes PERSISTENT only after the commit succeeds. On failure
                        // the object keeps its earlier state.
                        unitario.PersistenceState = PersistenceStateEnum.PERSISTENT;
                    }
                    catch (PersistenceException pe)
                    {
                        getInstance().rollbackTransaction();
                        throw new OrathorException(pe.Message, pe);
                    }
                    catch (Exception e)
                    {
                        getInstance().rollbackTransaction();
                        throw new OrathorException(e.Message, e);
                    }
                }
                else
                {
                    throw new OrathorException();
                }
            }




            /// <summary>
            /// </summary>
            /// <param name="unitario">..</param>
            public void writeUnitario(Unitario unitario)
            {
                // This mirrors updateUnitario, except that the parent link is inserted with
                // write() instead of updated. The unitario row itself is still inserted or updated
                // as needed, so adding an existing unitario to a second descompuesto reuses its
                // row.
                if (isValidUnitario(unitario))
                {

                    try
                    {
                        getInstance().beginTransaction();
                        ParUnitDataBase parUnitDataBase = objectToObjectDataBase2(unitario);
                        if (!parUnitDataBase.exists())
                        {
                            parUnitDataBase.write();
                        }
                        else
                        {
                            parUnitDataBase.update();
                        }
                        Pardesc3DataBase pardesc3DataBase = objectToObjectDataBase(unitario);
                        // Calls write() on the link without checking whether it exists, so this
                        // path expects the link between this descompuesto and this unitario to be
                        // new.
                        pardesc3DataBase.write();
                        getInstance().commitTransaction();
                        unitario.PersistenceState = PersistenceStateEnum.PERSISTENT;
                    }
                    catch (PersistenceException pe)
                    {
                        getInstance().rollbackTransaction();
                        throw new OrathorException(pe.Message, pe);
                    }
                    catch (Exception e)
                    {
                        getInstance().rollbackTransaction();
                        throw new OrathorException(e.Message, e);
                    }
                }
                else
                {
                    throw new OrathorException();
                }
            }

            /// <summary>
            /// Method that...
            /// </summary>
            /// <param name="unitario">..</param>
            public void deleteUnitario(Unitario unitario)
            {

                try
                {
                    getInstance().beginTransaction();
                    // The four-part key comes from the object: obra, presupuesto, parent
                    // descompuesto and unitario code. Only this parent link is certain to be
                    // removed, and the shared row goes only when it was the last link.
                    deleteUnitarioInternal(unitario.Obra, unitario.Presupuesto, unitario.DescompuestoPadre, unitario.Codigo);
                    // The object is marked deleted before the commit. If the commit throws, the
                    // object is already marked even though the transaction is rolled back.
                    unitario.setDeleted();
                    getInstance().commitTransaction();
                }
                catch (PersistenceException pe)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe);
                }
                catch (OrathorException oe)
                {
                    // An OrathorException raised while deleting is passed on after the rollback
                    // instead of being wrapped again.
                    getInstance().rollbackTransaction();
                    throw oe;
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }



            /// <summary>
            /// </summary>
            private void deleteUnitarioInternal(string sObrCod, string sTPreCod, string sParDesCod,string sParUniCod)
            {
                // The link to the given parent is deleted first, so that the reference count below
                // no longer includes it.
                Pardesc3DataBase pardesc3DataBase = new Pardesc3DataBase(dataBaseAccess);
                pardesc3DataBase.setObrCod(sObrCod);
                pardesc3DataBase.setTPreCod(sTPreCod);
                pardesc3DataBase.setParDesCod(sParDesCod);                
                pardesc3DataBase.setParUniCod(sParUniCod);
                pardesc3DataBase.delete();

                
                Pardesc3DataBaseContainer pardesc3DataBaseContainer = new Pardesc3DataBaseContainer(dataBaseAccess);
                // Counts the remaining links to this unitario code in any descompuesto of the same
                // obra and presupuesto. For example, if unitario U hangs from descompuestos D1 and
                // D2, deleting it from D1 leaves a count of 1 and U is kept. Deleting it later
                // from D2 leaves 0, and U is removed together with its description lines.
                pardesc3DataBaseContainer.readReferenciasUnitario(sObrCod,sTPreCod,sParUniCod);
                if (pardesc3DataBaseContainer.Count == 0)
                {
                    //tabla de comentarios
                    Parunit1DataBaseContainer parunit1DataBaseContainer = new Parunit1DataBaseContainer(dataBaseAccess);
                    // The numbered description lines are removed before the unitario row they
                    // belong to.
                    parunit1DataBaseContainer.delete(sObrCod, sTPreCod, sParUniCod);

                    ParUnitDataBase parUnitDataBase = new ParUnitDataBase(dataBaseAccess);
                    parUnitDataBase.setObrCod(sObrCod);
                    parUnitDataBase.setTpreCod(sTPreCod);
                    parUnitDataBase.setParUniCod(sParUniCod);
                    // The existence check avoids calling delete() on a unitario row that is
                    // already gone. No transaction is opened here, because every caller runs this
                    // inside its own.
                    if (parUnitDataBase.exists())
                    {
                        parUnitDataBase.delete();
                    }

                }


            }

            /// <summary>
            /// Method that...
            /// </summary>                        
            public LockingResult lockUnitario(Unitario unitario, bool bUpdate)
            {
                // The result stays LOCK_ERROR only if no branch below assigns it. Every normal
                // path sets it to SUCCESSFUL, DELETED or ALREADY_LOCKED.
                LockingResult lrResult = LockingResult.LOCK_ERROR;
                try
                {
                    getInstance().beginTransaction();  //begin transaction
                    Pardesc3DataBase pardesc3DataBase = objectToObjectDataBase(unitario);
                    ParUnitDataBase parUnitDataBase = objectToObjectDataBase2(unitario);                                        
                    // The lock is taken on the parent link row (Pardesc3), not on the shared
                    // unitario row.
                    if (!pardesc3DataBase.Lock())
                    {
                        // The rollback comes before the existence check, so that check runs
                        // outside the failed transaction. A missing link means another user
                        // deleted it (DELETED), and a present link means it is held by someone
                        // else (ALREADY_LOCKED).
                        getInstance().rollbackTransaction();
                        bool bExist = existsParDesc3(unitario.Obra, unitario.Presupuesto, unitario.DescompuestoPadre, unitario.Codigo);

                        if (!bExist)
                        {
                            lrResult = LockingResult.DELETED;
                        }
                        else
                        {
                            lrResult = LockingResult.ALREADY_LOCKED;
                        }
                    }
                    else
                    {
                        // On success the transaction begun here is neither committed nor rolled
                        // back, so whatever Lock() acquired stays held until a later commit or
                        // rollback by the caller, for example the one at the end of updateUnitario
                        // or deleteUnitario.
                        lrResult = LockingResult.SUCCESSFUL;
                    }
                }
                catch (PersistenceException pe)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe);
                }
                catch (OrathorException oe)
                {
                    getInstance().rollbackTransaction();
                    // An OrathorException whose message contains this text is turned into
                    // ALREADY_LOCKED and returned normally. Any other OrathorException is wrapped
                    // and thrown again.
                    if (oe.Message.Contains("ORA-00054"))
                    {
                        lrResult = LockingResult.ALREADY_LOCKED;
                    }
                    else
                    {
                        throw new OrathorException(oe.Message, oe);
                    }
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                return lrResult;
            }


            /// <summary>
            /// Method that...
            /// </summary>
            /// <returns>...</returns>
            public BusinessContainer<Unitario> readUnitariosDeDescompuesto(string sObrCod,string sTPreCod,string sParDesCod)
            {
                try
                {
                    // The container runs the query for every unitario linked to the given
                    // descompuesto and holds the resulting ParUnitDataBase rows.
                    ParUnitDataBaseContainer parUnitDataBaseContainer = new ParUnitDataBaseContainer(dataBaseAccess);
                    parUnitDataBaseContainer.readUnitariosDeDescompuesto(sObrCod, sTPreCod, sParDesCod);
                    BusinessContainer<Unitario> bcResult = new BusinessContainer<Unitario>();
                    IEnumerator it = parUnitDataBaseContainer.GetEnumerator();
                    // Each row becomes a Unitario marked PERSISTENT, in the order the container
                    // yields them. When there are no rows, the result is an empty container, not
                    // null.
                    while (it.MoveNext())
                    {
                        ParUnitDataBase parUnitDataBase = (ParUnitDataBase)it.Current;                        
                        bcResult.Add(objectDataBaseToObject(parUnitDataBase));
                    }
                    return bcResult;
                }
                catch (PersistenceException pe)
                {
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception ex)
                {
                    throw new OrathorException(ex.Message, ex);
                }
            }

            /// <summary>
            /// </summary>
            /// <returns>...</returns>
            public BusinessContainer<Unitario> readUnitariosByFilter(string sObrCod, string sTPreCod,string sParDesCod, 
                string sParDesDes, string sParDesTipU, int rows)
            {
                try
                {
                    BusinessContainer<Unitario> bcResult = new BusinessContainer<Unitario>();
                    ParUnitDataBaseContainer parUnitDataBaseContainer = new ParUnitDataBaseContainer(dataBaseAccess);
                    // All filter values and the rows limit are passed through unchanged. How empty
                    // filters and the limit are applied is decided by readSearchUnitario.
                    parUnitDataBaseContainer.readSearchUnitario(sObrCod,sTPreCod,sParDesCod,sParDesDes,sParDesTipU,rows);
                    IEnumerator it = parUnitDataBaseContainer.GetEnumerator();                    
                    while (it.MoveNext())
                    {
                        ParUnitDataBase parUnitDataBase = (ParUnitDataBase)it.Current;                        
                        bcResult.Add(objectDataBaseToObject(parUnitDataBase));
                    }
                    return bcResult;
                }
                catch (PersistenceException pe)
                {
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception ex)
                {
                    throw new OrathorException(ex.Message, ex);
                }
            }

            /// <summary>
            /// </summary>
            /// <returns>...</returns>
            public int countUnitariosByFilter(string sObra, string sPresupuesto, string search)
            {
                try
                {
                    ParUnitDataBase parUnitDataBase = new ParUnitDataBase(dataBaseAccess);
                    // The count is run through a single-row ParUnitDataBase and uses the same
                    // obra, presupuesto and search arguments as
                    // readUnitariosByFilterAndPagination, so a caller can compute page bounds
                    // first.
                    int iResult = parUnitDataBase.countUnitarios(sObra, sPresupuesto, search);
                    return iResult;
                }
                catch (PersistenceException pe)
                {
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception ex)
                {
                    throw new OrathorException(ex.Message, ex);
                }
            }

            /// <summary>
            /// </summary>
            /// <returns>...</returns>
            public BusinessContainer<Unitario> readUnitariosByFilterAndPagination(string obra, string presupuesto, string search, int begin, int end)
            {
                try
                {
                    BusinessContainer<Unitario> bcResult = new BusinessContainer<Unitario>();
                    ParUnitDataBaseContainer parUnitDataBaseContainer = new ParUnitDataBaseContainer(dataBaseAccess);
                    // begin and end are passed to the query unchanged. Whether the bounds are
                    // inclusive is decided by readSearchUnitarioPagination.
                    parUnitDataBaseContainer.readSearchUnitarioPagination(obra, presupuesto, search, begin, end);
                    IEnumerator it = parUnitDataBaseContainer.GetEnumerator();
                    while (it.MoveNext())
                    {
                        ParUnitDataBase parUnitDataBase = (ParUnitDataBase)it.Current;
                        bcResult.Add(objectDataBaseToObject(parUnitDataBase));
                    }
                    return bcResult;
                }
                catch (PersistenceException pe)
                {
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception ex)
                {
                    throw new OrathorException(ex.Message, ex);
                }
            }
        #endregion


            #region Gestion Costos Descompuestos

            /// <summary>
            /// </summary>
            public void updateCostoRealDescompuestosRefUnitario(string sObrCod, string sTPreCod, string sParUniCod, int iDigsTotCosto, int iDigsCant, int iDigsPCosto)
            {
                try
                {
                    // Every affected descompuesto is recalculated in one transaction, so a failure
                    // on any of them rolls back the costs already updated.
                    getInstance().beginTransaction();

                    Pardesc3DataBaseContainer pardesc3DataBaseContainer = new Pardesc3DataBaseContainer(dataBaseAccess);                    
                    // Finds every descompuesto that uses this unitario in the same obra and
                    // presupuesto. A change to the unitario's price affects the cost of each of
                    // them.
                    pardesc3DataBaseContainer.readReferenciasUnitario(sObrCod, sTPreCod, sParUniCod);

                    IEnumerator it = pardesc3DataBaseContainer.GetEnumerator();
                    while (it.MoveNext())
                    {
                        Pardesc3DataBase pardesc3Dataa = (Pardesc3DataBase)it.Current;
                        string sParDesCod = pardesc3Dataa.getParDesCod();

                        // For each parent, the total cost is first computed by getTotalCosto with
                        // the given digit settings and then stored by
                        // updateCostoRealDescompuestos. With no referencing descompuestos, the
                        // loop does nothing and only the commit runs.
                        decimal dCosto = getTotalCosto(sObrCod, sTPreCod, sParDesCod, iDigsTotCosto, iDigsCant, iDigsPCosto);                        
                        updateCostoRealDescompuestos(sObrCod, sTPreCod, sParDesCod, dCosto, iDigsTotCosto, iDigsCant, iDigsPCosto);
                    }
                    getInstance().commitTransaction();
                }
                catch (PersistenceException pe)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }

            #endregion

            #region Unitarios

            /// <summary>
            /// Copies a unitario and its link into the target obra, presupuesto and descompuesto.
            /// It opens no transaction and performs no rollback, so it must run inside the caller's
            /// transaction to be atomic.
            /// </summary>
            public void copiarUnitario(Unitario unitario, string sObrCod, string sTPreCod,string sParDesCod, int iDecimalesCant, int iDigsPCosto, int iDecimalesPVenta, string sNuevoCodigo)
            {
                try
                {
                    // The caller's unitario keeps the PersistenceState it had on entry, because
                    // the copy is a new set of rows and not a save of this object.
                    PersistenceStateEnum oldState = unitario.PersistenceState;                    
                    ParUnitDataBase parUnitDataBase = objectToObjectDataBase2(unitario);
                    parUnitDataBase.setObrCod(sObrCod);
                    parUnitDataBase.setTpreCod(sTPreCod);
                    // Only the exact empty string keeps the source code. Any other value renames
                    // the copy, in both the unitario row and the link.
                    if (sNuevoCodigo != string.Empty)
                    {
                        parUnitDataBase.setParUniCod(sNuevoCodigo);
                    }
                    // Prices are rounded to the target's digit counts, with midpoints rounded away
                    // from zero. For example, 12.345 with 2 digits becomes 12.35, and 2.5 with 0
                    // digits becomes 3 where the default midpoint rule would give 2.
                    parUnitDataBase.setParUniPc(decimal.Round(parUnitDataBase.getParUniPc(), iDigsPCosto, MidpointRounding.AwayFromZero));
                    parUnitDataBase.setParUniPv(decimal.Round(parUnitDataBase.getParUniPv(), iDecimalesPVenta, MidpointRounding.AwayFromZero));
                    bool bExisteUnitario = false;
                    // An existing unitario row with the target key is left untouched, so its
                    // prices are not overwritten. The flag records this to skip copying the
                    // description lines below.
                    if (!parUnitDataBase.exists())
                    {                        
                        parUnitDataBase.write();
                    }
                    else
                    {
                        bExisteUnitario = true;
                    }

                    Pardesc3DataBase pardesc3DataBase = objectToObjectDataBase(unitario);
                    pardesc3DataBase.setObrCod(sObrCod);
                    pardesc3DataBase.setTPreCod(sTPreCod);
                    pardesc3DataBase.setParDesCod(sParDesCod);
                    if (sNuevoCodigo != string.Empty)
                    {
                        pardesc3DataBase.setParUniCod(sNuevoCodigo);
                    }
                    // The link's units value is rounded to the target's quantity digits in the
                    // same way. Unlike the unitario row, the link is inserted or updated.
                    pardesc3DataBase.setParDUniUni(decimal.Round(pardesc3DataBase.getParDUniUni(), iDecimalesCant, MidpointRounding.AwayFromZero));
                    if (!pardesc3DataBase.exists())
                    {
                        pardesc3DataBase.write();
                    }
                    else
                    {
                        pardesc3DataBase.update();
                    }

                    if (!bExisteUnitario)
                    {
                        Parunit1DataBaseContainer parunit1DataBaseContainer = new Parunit1DataBaseContainer(dataBaseAccess);
                        // Any description lines already stored under the target key are cleared
                        // before copying, so old lines numbered beyond the source's count do not
                        // remain.
                        parunit1DataBaseContainer.delete(sObrCod, sTPreCod, sNuevoCodigo != string.Empty ? sNuevoCodigo : unitario.Codigo);
                        // The lines are read from the source unitario's own obra, presupuesto and
                        // code, not from the target.
                        parunit1DataBaseContainer.read(unitario.Obra, unitario.Presupuesto, unitario.Codigo);
                        Parunit1DataBase parUnit1DataBase = new Parunit1DataBase(dataBaseAccess);
                        parUnit1DataBase.setObrCod(sObrCod);
                        parUnit1DataBase.setTPreCod(sTPreCod);
                        parUnit1DataBase.setParUniCod(sNuevoCodigo != string.Empty ? sNuevoCodigo : unitario.Codigo);
                        // One Parunit1DataBase with a fixed target key is reused for every line.
                        // Only the line number and text change before each write, so the source
                        // numbering is kept.
                        foreach (Parunit1DataBase parunit1 in parunit1DataBaseContainer)
                        {
                            parUnit1DataBase.setParUniLNum(parunit1.getParUniLNum());
                            parUnit1DataBase.setParUniLDes(parunit1.getParUniLDes());
                            parUnit1DataBase.write();
                        }
                    }
                    unitario.PersistenceState = oldState;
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
            /// </summary>
            /// <param name="unitario">..</param>
            public void copiarUnitario(UnitarioPrecios unitario, string sObrCod, string sTPreCod, string sParDesCod, int iDigsCant, int iDigsPCosto, int iDigsPVenta, string sNuevoCodigo)
            {
                // Same flow as the Unitario overload. The difference is that the target's
                // description lines are rebuilt from the object's DescripcionLarga text instead of
                // copied from the source's stored lines.
                try
                {
                    PersistenceStateEnum oldState = unitario.PersistenceState;
                    ParUnitDataBase parUnitDataBase = objectToObjectDataBase2(unitario);
                    parUnitDataBase.setObrCod(sObrCod);
                    parUnitDataBase.setTpreCod(sTPreCod);

                    if (sNuevoCodigo != string.Empty)
                    {
                        parUnitDataBase.setParUniCod(sNuevoCodigo);
                    }

                    parUnitDataBase.setParUniPc(decimal.Round(parUnitDataBase.getParUniPc(), iDigsPCosto, MidpointRounding.AwayFromZero));
                    parUnitDataBase.setParUniPv(decimal.Round(parUnitDataBase.getParUniPv(), iDigsPVenta, MidpointRounding.AwayFromZero));

                    bool bExisteUnitario = false;

                    if (!parUnitDataBase.exists())
                    {                        
                        parUnitDataBase.write();
                    }
                    else
                    {
                        bExisteUnitario = true;
                    }

                    Pardesc3DataBase pardesc3DataBase = objectToObjectDataBase(unitario);
                    pardesc3DataBase.setObrCod(sObrCod);
                    pardesc3DataBase.setTPreCod(sTPreCod);
                    pardesc3DataBase.setParDesCod(sParDesCod);
                    if (sNuevoCodigo != string.Empty)
                    {
                        pardesc3DataBase.setParUniCod(sNuevoCodigo);
                    }
                    pardesc3DataBase.setParDUniUni(decimal.Round(pardesc3DataBase.getParDUniUni(), iDigsCant, MidpointRounding.AwayFromZero));
                    if (!pardesc3DataBase.exists())
                    {
                        pardesc3DataBase.write();
                    }
                    else
                    {
                        pardesc3DataBase.update();
                    }

                    if (!bExisteUnitario)
                    {
                        // Runs only when the unitario row was newly written here, and uses the new
                        // code when one was given.
                        actualizarDescripcionGxUnitario(sObrCod, sTPreCod, sNuevoCodigo != string.Empty ? sNuevoCodigo : unitario.Codigo, unitario.DescripcionLarga);

                    }
                    unitario.PersistenceState = oldState;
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
            /// </summary>
            /// <param name="sDesc">..</param>
            public void actualizarDescripcionGxUnitario(string sObra, string sPresupuesto, string sUnitario, string sDesc)
            {
                try
                {
                    // All lines under this key are deleted first, so the result reflects only the
                    // given text.
                    Parunit1DataBaseContainer parunit1DataBaseContainer = new Parunit1DataBaseContainer(dataBaseAccess);
                    parunit1DataBaseContainer.delete(sObra, sPresupuesto, sUnitario);

                    Parunit1DataBase parUnit1DataBase = new Parunit1DataBase(dataBaseAccess);
                    //DESCRIPCION LARGA
                    List<string> lsDesc = BrariTor.General.GetDescTokens(sDesc, 60);
                    int iCount = 1;
                    foreach (string sValue in lsDesc)
                    {
                        parUnit1DataBase.setObrCod(sObra);
                        parUnit1DataBase.setTPreCod(sPresupuesto);
                        parUnit1DataBase.setParUniCod(sUnitario);
                        parUnit1DataBase.setParUniLNum(iCount++);
                        parUnit1DataBase.setParUniLDes(sValue);
                        parUnit1DataBase.write();
                    }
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
            /// Copia maestro -> particular
            /// </summary>
            /// <param name="objNodo">..</param>            
            public void copiarMaestro2ParticularUnitario(NodoPresupuesto objNodo, UnitarioPrecios unitario)
            {
                try
                {
                    // This transaction is the one the UnitarioPrecios overload of copiarUnitario
                    // runs in, so a failure part-way rolls back the unitario row, the link and the
                    // description lines together.
                    getInstance().beginTransaction();
                    
                    // The node's Elemento must be a Descompuesto. Any other type causes an
                    // InvalidCastException, which is caught below, rolled back and wrapped.
                    string sObrCod = ((Descompuesto)objNodo.Elemento).Obra;
                    string sTPreCod = ((Descompuesto)objNodo.Elemento).Presupuesto;
                    string sParDesCod = ((Descompuesto)objNodo.Elemento).Codigo;

                    // Passes string.Empty as the new code, so the copy keeps the unitario's own
                    // code. The digit counts come from the node.
                    copiarUnitario(unitario, sObrCod, sTPreCod, sParDesCod, objNodo.DigitosCantidad,objNodo.DigitosPCosto, objNodo.DigitosPVenta, string.Empty);
                    getInstance().commitTransaction();
                }
                catch (PersistenceException pe)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }

            /// <summary>
            /// Copia de particular -> maestro
            /// </summary>
            /// <param name="unitario">..</param>            
            public void copiarUnitario2MaestroUnitario(Unitario unitario)
            {
                try
                {
                    getInstance().beginTransaction();
                    
                    // The master database id is looked up from the unitario's obra through
                    // getInstance(). The Obra value on the object is used, not IdBaseDatos.
                    string sIdBaseDatos = getInstance().getCodigoMaestroObra(unitario.Obra);

                    MunitariDataBase munitariDataBase = objectToObjectDataBase3(unitario);
                    munitariDataBase.setMaeUniBDat(sIdBaseDatos);
                    // The master unitario row is inserted or updated depending on whether its key
                    // exists, so copying again overwrites the master's values.
                    if (!munitariDataBase.exists())
                    {
                        munitariDataBase.write();
                    }
                    else
                    {
                        munitariDataBase.update();
                    }

                    // The master link ties the unitario to its parent descompuesto within the same
                    // master database and carries the unitario's units value. Like the master row,
                    // it is inserted or updated, in the same transaction.
                    MunidesDataBase munidesDataBase = new MunidesDataBase(dataBaseAccess);
                    munidesDataBase.setMaeUniBDat(sIdBaseDatos);                    
                    munidesDataBase.setMaeDesCod(unitario.DescompuestoPadre);
                    munidesDataBase.setMaeUniCod(unitario.Codigo);
                    munidesDataBase.setMaeDUniUni(unitario.Unidades);
                    if (!munidesDataBase.exists())
                    {
                        munidesDataBase.write();
                    }
                    else
                    {
                        munidesDataBase.update();
                    }

                    getInstance().commitTransaction();
                }
                catch (PersistenceException pe)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }           

        #endregion        

        #region ConversionObjectToObjectDataBase
            /// <summary>
            /// Convert a ParUnitDataBase to Unitario
            /// </summary>
            /// <param name="parUnitDataBase"></param>
            /// <returns>Unitario</returns>
            private Unitario objectDataBaseToObject(ParUnitDataBase parUnitDataBase)
            {
                // Builds a budget-level Unitario from a row that includes its link to the parent
                // descompuesto: DescompuestoPadre, Unidades and DescripcionLarga all come from the
                // same ParUnitDataBase. Every result is marked PERSISTENT because it reflects a
                // stored row.
                Unitario unitario = new Unitario();
                unitario.Obra = parUnitDataBase.getObrCod();
                unitario.Presupuesto = parUnitDataBase.getTpreCod();
                unitario.Codigo = parUnitDataBase.getParUniCod();
                unitario.DescompuestoPadre = parUnitDataBase.getParDesCod();
                unitario.Descripcion = parUnitDataBase.getParUniDes();
                unitario.PrecioCompra = parUnitDataBase.getParUniPc();
                unitario.PrecioVenta = parUnitDataBase.getParUniPv();
                unitario.Naturaleza = parUnitDataBase.getParUniTip();
                unitario.NumeroLinea = parUnitDataBase.getParUniNumL();
                unitario.Familia = parUnitDataBase.getFamUniCod();
                unitario.SubFamilia = parUnitDataBase.getFamSUniCod();
                unitario.Unidades = parUnitDataBase.getParDUniUni();
                unitario.DescripcionLarga = parUnitDataBase.getDescripcion();
                unitario.UnidadMedida = parUnitDataBase.getParUniTipUni();
                unitario.PersistenceState = PersistenceStateEnum.PERSISTENT;
                
                return unitario;
            }

            private Unitario objectDataBaseToObject(MunitariDataBase munitariDataBase)
            {
                // Builds a master-catalog Unitario. Only the master database id, the code, the
                // prices, the type, the line number and the families are set, and the result is
                // marked PERSISTENT.
                Unitario unitario = new Unitario();
                unitario.IdBaseDatos = munitariDataBase.getMaeUniBDat();
                unitario.Codigo = munitariDataBase.getMaeUniCod();
                unitario.Descripcion = munitariDataBase.getMaeUniDes();
                unitario.PrecioCompra = munitariDataBase.getMaeUniPc();
                unitario.PrecioVenta = munitariDataBase.getMaeUniPv();
                unitario.Naturaleza = munitariDataBase.getMaeUniTip();
                unitario.NumeroLinea = munitariDataBase.getMaeUniNumL();
                unitario.Familia = munitariDataBase.getFamUniCod();
                unitario.SubFamilia = munitariDataBase.getFamSUniCod();
                unitario.PersistenceState= PersistenceStateEnum.PERSISTENT;                
                return unitario;
            }

        #endregion
    }
}
