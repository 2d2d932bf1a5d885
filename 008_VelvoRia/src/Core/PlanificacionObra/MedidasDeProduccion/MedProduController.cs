/*
 * Converts production measurement records (MedProdu) to and from MedProduDataBase rows and wraps
 * lookups, date navigation, counting, locking, and transactional writes and deletes. Each call
 * sets fields on a fresh MedProduDataBase through setters and then runs one persistence operation.
 * The full key is ObrCod, TPreCod, MedFecha and MedProLNum, though some reads and checks use
 * MedCapCod, MedDesCod and MedDesCon, or stop at the date. Writes and deletes open a transaction
 * from getInstance() and commit it on success. A successful lock leaves its transaction open.
 * Failures are rethrown as OrathorException, and some are tagged SHOW so the message is also
 * attached to the entity under MedFecha.
 */
using System;
using VelvoRia.Persistence;
using VelvoRia.Core.Util;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence.Access;
using VelvoRia.Utils.Enums;
using VelvoRia.Persistence.PresupuestosObra.Mediciones;

namespace VelvoRia.Core.PlanificacionObra.MedidasDeProduccion
{
    /// <summary>
    /// Declares no fields of its own: dataBaseAccess and getInstance() come from BaseController,
    /// and each method creates the persistence objects it needs.
    /// </summary>
    internal class MedProduController : BaseController
    {
        #region Public Methods

            #region Constructors

            /// <summary>
            /// Both arguments go straight to BaseController; dataBaseAccess is handed to every
            /// MedProduDataBase and container built here.
            /// </summary>
            public MedProduController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base (dataBaseAccess, commonAtributes)
            {}
        
            #endregion

            /// <summary>
            /// Only constructs the entity; nothing is read or stored.
            /// </summary>
            public MedProdu createMedProdu()
            {
                return new MedProdu();
            }

            /// <summary>
            /// Exact check on all four key fields, including the line number.
            /// </summary>
            public Boolean existsMedProdu(String obrCod, String tPreCod, DateTime medFecha, Int32 medProlNum)
            {
                try
                {
                    MedProduDataBase dataBase = new MedProduDataBase(dataBaseAccess);
                    
                    dataBase.setObrCod(obrCod);
                    dataBase.setTPreCod(tPreCod);
                    dataBase.setMedFecha(medFecha);
					dataBase.setMedProLNum(medProlNum);
                    return dataBase.exists();
                }
                    catch (PersistenceException ex)
                {
                    throw new OrathorException(ex.Message, ex);
                }
                    catch (Exception ex)
                {
                    throw new OrathorException(ex.Message, ex);
                }
            }

			/// <summary>
			/// Coarser overload: MedProLNum is left unset and existsMedFecha is called instead of
			/// exists(). lockMedProdu uses this overload to tell a deleted record from a locked
			/// one.
			/// </summary>
			public Boolean existsMedProdu(String obrCod, String tPreCod, DateTime medFecha)
            {
                try
                {
                    MedProduDataBase dataBase = new MedProduDataBase(dataBaseAccess);
                    
                    dataBase.setObrCod(obrCod);
                    dataBase.setTPreCod(tPreCod);
                    dataBase.setMedFecha(medFecha);
                    return dataBase.existsMedFecha();
                }
                catch (PersistenceException ex)
                {
                    throw new OrathorException(ex.Message, ex);
                }
                catch (Exception ex)
                {
                    throw new OrathorException(ex.Message, ex);
                }
            }

            /// <summary>
            /// Only ObrCod and TPreCod are set, so the count covers every record under that pair,
            /// returned as Int64.
            /// </summary>
            public Int64 countMedProdu(String obrCod, String tPreCod)
            {
                try
                {
                    MedProduDataBase dataBase = new MedProduDataBase(dataBaseAccess);

                    dataBase.setObrCod(obrCod);
                    dataBase.setTPreCod(tPreCod);
                    return dataBase.countMedProdu();
                }
                catch (PersistenceException ex)
                {
                    throw new OrathorException(ex.Message, ex);
                }
                catch (Exception ex)
                {
                    throw new OrathorException(ex.Message, ex);
                }
            }

            /// <summary>
            /// MedFecha serves as the reference date and the date comes from previousMedDate;
            /// nextMedProdu is identical except that it calls nextMedDate.
            /// </summary>
            public DateTime previousMedProdu(String obrCod, String tPreCod, DateTime medFecha)
            {
                try
                {
                    MedProduDataBase dataBase = new MedProduDataBase(dataBaseAccess);

                    dataBase.setObrCod(obrCod);
                    dataBase.setTPreCod(tPreCod);
                    dataBase.setMedFecha(medFecha);
                    return dataBase.previousMedDate();
                }
                catch (PersistenceException ex)
                {
                    throw new OrathorException(ex.Message, ex);
                }
                catch (Exception ex)
                {
                    throw new OrathorException(ex.Message, ex);
                }
            }

            public DateTime nextMedProdu(String obrCod, String tPreCod, DateTime medFecha)
            {
                try
                {
                    MedProduDataBase dataBase = new MedProduDataBase(dataBaseAccess);

                    dataBase.setObrCod(obrCod);
                    dataBase.setTPreCod(tPreCod);
                    dataBase.setMedFecha(medFecha);
                    return dataBase.nextMedDate();
                }
                catch (PersistenceException ex)
                {
                    throw new OrathorException(ex.Message, ex);
                }
                catch (Exception ex)
                {
                    throw new OrathorException(ex.Message, ex);
                }
            }

			/// <summary>
			/// Reads one line by the four-part key and returns null when read() finds nothing.
			/// </summary>
			public MedProdu readMedProdu(String obrCod, String tPreCod, DateTime medFecha, Int32 medProlNum)
            {
                try
                {
                    MedProduDataBase medProduDataBase = new MedProduDataBase(dataBaseAccess);

                    medProduDataBase.setObrCod(obrCod);
                    medProduDataBase.setTPreCod(tPreCod);
                    medProduDataBase.setMedFecha(medFecha);
					medProduDataBase.setMedProLNum(medProlNum);

					// A false result means no row; only exceptions are wrapped.
					if (!medProduDataBase.read())
                    {
                        return null;
                    }

                    MedProdu medProdu = objectDataBaseToObject(medProduDataBase);

                    return medProdu;
                }
                    catch (PersistenceException ex)
                {
                    throw new OrathorException(ex.Message, ex);
                }
                    catch (Exception ex)
                {
                    throw new OrathorException(ex.Message, ex);
                }
            }

			/// <summary>
			/// Looks up by date plus MedCapCod and MedDesCod through readMedProdu() instead of
			/// read(); MedProLNum is not set.
			/// </summary>
			public MedProdu readMedProdu(String obrCod, String tPreCod, DateTime medFecha, String sCapCod, String sParDesCod)
			{
				try
				{
					MedProduDataBase medProduDataBase = new MedProduDataBase(dataBaseAccess);

					medProduDataBase.setObrCod(obrCod);
					medProduDataBase.setTPreCod(tPreCod);
					medProduDataBase.setMedFecha(medFecha);
					medProduDataBase.setMedCapCod(sCapCod);
					medProduDataBase.setMedDesCod(sParDesCod);

					if (!medProduDataBase.readMedProdu())
					{
						return null;
					}

					MedProdu medProdu = objectDataBaseToObject(medProduDataBase);

					return medProdu;
				}
				catch (PersistenceException ex)
				{
					throw new OrathorException(ex.Message, ex);
				}
				catch (Exception ex)
				{
					throw new OrathorException(ex.Message, ex);
				}
			}

			/// <summary>
			/// Adds MedDesCon to the capítulo and descompuesto codes and then calls the generic
			/// read(). MedProLNum is not set, so read() runs with the fields this instance holds.
			/// </summary>
			public MedProdu readMedProdu(String obrCod, String tPreCod, DateTime medFecha, String sCapCod, String sParDesCod, Int32 sParDesCon)
			{
				try
				{
					MedProduDataBase medProduDataBase = new MedProduDataBase(dataBaseAccess);

					medProduDataBase.setObrCod(obrCod);
					medProduDataBase.setTPreCod(tPreCod);
					medProduDataBase.setMedFecha(medFecha);
					medProduDataBase.setMedCapCod(sCapCod);
					medProduDataBase.setMedDesCod(sParDesCod);
					medProduDataBase.setMedDesCon(sParDesCon);

					if (!medProduDataBase.read())
					{
						return null;
					}

					MedProdu medProdu = objectDataBaseToObject(medProduDataBase);

					return medProdu;
				}
				catch (PersistenceException ex)
				{
					throw new OrathorException(ex.Message, ex);
				}
				catch (Exception ex)
				{
					throw new OrathorException(ex.Message, ex);
				}
			}

            /// <summary>
            /// Delegates to the entity's own IsValid; updateMedProdu and writeMedProdu call this
            /// first and do nothing when it returns false.
            /// </summary>
            public Boolean isValidMedProdu(MedProdu medProdu)
            {
                Boolean result = medProdu.IsValid();

                return result;
            }

            /// <summary>
            /// An invalid entity is skipped silently. Building the row after beginTransaction means
            /// a mapping failure is rolled back too.
            /// </summary>
            public void updateMedProdu(MedProdu medProdu)
            {
                if (this.isValidMedProdu(medProdu))
                {
                    try
                    {
                        this.getInstance().beginTransaction();   // Ante una escritura en BD, siempre obrir una transacci∙n
                        MedProduDataBase medProduDataBase = this.objectToObjectDataBase(medProdu);

                        medProduDataBase.update();

                        this.getInstance().commitTransaction();
                        // Set only after a successful commit; on failure the entity keeps its
                        // previous state.
                        medProdu.PersistenceState = PersistenceStateEnum.PERSISTENT;

                    }
                        catch (PersistenceException ex)
                    {
                        this.getInstance().rollbackTransaction();
                        throw new OrathorException(ex.Message, ex);
                    }
                    catch (Exception ex)
                    {
                        this.getInstance().rollbackTransaction();                        
                        throw new OrathorException(ex.Message, ex);
                    }
                }
            }

            /// <summary>
            /// Same flow as updateMedProdu but calls write(), with error tagging like
            /// deleteMedProdu.
            /// </summary>
            public void writeMedProdu(MedProdu medProdu)
            {
                if (this.isValidMedProdu(medProdu))
                {
                    try
                    {
                        this.getInstance().beginTransaction();   // Ante una escritura en BD, siempre obrir una transacci∙n
                        MedProduDataBase medProduDataBase = this.objectToObjectDataBase(medProdu);
                        
                        medProduDataBase.write();

                        this.getInstance().commitTransaction();
                        medProdu.PersistenceState = PersistenceStateEnum.PERSISTENT;
                    }
                        catch (PersistenceException ex)
                    {
                        this.getInstance().rollbackTransaction();
						// PropagateToUI chooses SHOW, otherwise ROOTBACK; with SHOW the message is
						// also stored on the entity under the MedFecha key.
						ActionOnCatch action = ex.PropagateToUI ? ActionOnCatch.SHOW : ActionOnCatch.ROOTBACK;

                        if (ex.PropagateToUI)
                        {
                            medProdu.AddExternalError("MedFecha", ex.Message);
                        }

                        throw new OrathorException(ex.Message, ex, action);
                    }
                    catch (Exception ex)
                    {
                        this.getInstance().rollbackTransaction();
                        // Non-persistence failures are wrapped without an ActionOnCatch and never
                        // reach the entity's error list.
                        throw new OrathorException(ex.Message, ex);
                    }                    
                }
            }

            /// <summary>
            /// Deletes by the four-part key without reading first; the commit follows delete() only
            /// when it returns normally.
            /// </summary>
            public void deleteMedProdu(String obrCod, String tPreCod, DateTime medFecha, Int32 medProlNum)
            {                
                try
                {
                    this.getInstance().beginTransaction();   // Ante una escritura en BD, siempre obrir una transacci∙n
                    MedProduDataBase medProduDataBase = new MedProduDataBase(dataBaseAccess);

                    medProduDataBase.setObrCod(obrCod);
                    medProduDataBase.setTPreCod(tPreCod);
                    medProduDataBase.setMedFecha(medFecha);
					medProduDataBase.setMedProLNum(medProlNum);

                    medProduDataBase.delete();

                    this.getInstance().commitTransaction();
                }
                    catch (PersistenceException ex)
                {
                    this.getInstance().rollbackTransaction();
                    // Same SHOW/ROOTBACK choice as writeMedProdu; there is no entity here to hold
                    // the message.
                    ActionOnCatch action = ex.PropagateToUI ? ActionOnCatch.SHOW : ActionOnCatch.ROOTBACK;

                    throw new OrathorException(ex.Message, ex, action);
                }
                    catch (Exception ex)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }                
            }

            /// <summary>
            /// Deletes the entity's record through the key-based overload and calls setDeleted only
            /// if that succeeds. The key-based overload tags an error SHOW only for a
            /// PersistenceException with PropagateToUI; in that case the message is also stored
            /// under MedFecha before the exception is rethrown.
            /// </summary>
            public void deleteMedProdu(MedProdu medProdu)
            {
                try
                {
                    this.deleteMedProdu(medProdu.ObrCod, medProdu.TPreCod, medProdu.MedFecha, medProdu.MedProlNum);
                    medProdu.setDeleted();
                }
                catch (OrathorException ex)
                {
                    if (ex.Action == ActionOnCatch.SHOW)
                    {
                        medProdu.AddExternalError("MedFecha", ex.Message);
                    }

                    throw ex;
                }
            }

            /// <summary>
            /// Tries to lock the stored record for the entity. The outcome is returned as a
            /// LockingResult. A persistence error or any other unexpected exception is rolled back
            /// and rethrown as OrathorException.
            /// </summary>
            public LockingResult lockMedProdu(MedProdu medProdu, Boolean bUpdate)
            {
                // Starts as UNKNOWN_ERROR; every path that returns instead of throwing overwrites
                // it.
                LockingResult result = LockingResult.UNKNOWN_ERROR;

                try
                {
                    // On LOCKING_OK this transaction is neither committed nor rolled back here, so
                    // a later call on the same instance must end it.
                    this.getInstance().beginTransaction();
                    MedProduDataBase medProduDataBase = this.objectToObjectDataBase(medProdu);

                    // The row carries every field of the entity, not only the key, when Lock()
                    // runs.
                    if (!medProduDataBase.Lock())
                    {
                        // Rolled back before the existence check, so that query runs outside the
                        // failed transaction.
                        this.getInstance().rollbackTransaction();

                        // Existence is checked by ObrCod, TPreCod and MedFecha only. Example: the
                        // line is gone but another line on that date remains, so the result is
                        // LOCKED_BY_OTHER, not DELETED_BY_OTHER.
                        if (!existsMedProdu(medProdu.ObrCod, medProdu.TPreCod, medProdu.MedFecha))
                        {
                            result = LockingResult.DELETED_BY_OTHER;
                        }
                        else
                        {
                            result = LockingResult.LOCKED_BY_OTHER;
                        }

                    }
                    else
                    {
                        result = LockingResult.LOCKING_OK;
                    }
                }
                    catch (PersistenceException ex)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
                catch (OrathorException ex)
                {
                    this.getInstance().rollbackTransaction();
                    // Reached when a call inside the try throws an already-wrapped exception, such
                    // as existsMedProdu. A message containing ORA-00054 is reported as
                    // LOCKED_BY_OTHER instead of being thrown; any other message is wrapped again.
                    if (ex.Message.Contains("ORA-00054"))
                    {
                        result = LockingResult.LOCKED_BY_OTHER;
                    }
                    else
                    {
                        throw new OrathorException(ex.Message, ex);
                    }
                }
                    catch (Exception ex)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }

                return result;
            }

			/// <summary>
			/// Passes searchText and rows straight to readByDesc and maps each row into a
			/// BusinessContainer. The container is created before the loop, so it is empty rather
			/// than null when nothing matches.
			/// </summary>
			public BusinessContainer<MedProdu> readMedProdu(String searchText, Int32 rows)
			{
				try
				{
                    MedProduDataBaseContainer medProduDataBaseContainer = new MedProduDataBaseContainer(dataBaseAccess);
					
					medProduDataBaseContainer.readByDesc(searchText, rows);

					BusinessContainer<MedProdu> entities = new BusinessContainer<MedProdu>();

					foreach (MedProduDataBase dataBase in medProduDataBaseContainer)
					{
						// Each entity goes through objectDataBaseToObject and so arrives marked
						// PERSISTENT.
						entities.Add(objectDataBaseToObject(dataBase));
					}

					return entities;

				}
				catch (PersistenceException ex)
				{
					throw new OrathorException(ex.Message, ex);
				}
				catch (Exception ex)
				{
					throw new OrathorException(ex.Message, ex);
				}
			}

            /// <summary>
            /// Returns only the key columns: 0 ObrCod, 1 TPreCod, 2 MedFecha, 3 MedProLNum. It
            /// calls readByDesc with String.Empty and 0 as arguments, so the rows are whatever
            /// readByDesc yields for those values.
            /// </summary>
            public String[][] getKeysMedProdu()
            {
                try
                {
                MedProduDataBaseContainer medProduDataBaseContainer = new MedProduDataBaseContainer(dataBaseAccess);

                medProduDataBaseContainer.readByDesc(String.Empty, 0);
                                
                // Sized from Count; with no rows the result is a zero-length array.
                String[][] keys = new String[medProduDataBaseContainer.Count][];
                Int32 iiIndex = 0;
                                
                    foreach (MedProduDataBase dataBase in medProduDataBaseContainer)
                    {
                        String[] row = new String[4];
                                    
                        row[0] = dataBase.getObrCod();
                        row[1] = dataBase.getTPreCod();
						// DateTime.ToString() formats with the current culture, so a caller
						// parsing this column back must use the same culture.
						row[2] = dataBase.getMedFecha().ToString();
						row[3] = dataBase.getMedProLNum().ToString();

                        keys[iiIndex] = row;
                        iiIndex++;
                    }

                return keys;
                }
                catch (PersistenceException ex)
                {
                    throw new OrathorException(ex.Message, ex);
                }
                catch (Exception ex)
                {
                    throw new OrathorException(ex.Message, ex);
                }
            }

		#endregion

		#region Private Methods

			/// <summary>
			/// Copies all nine fields into a new entity and marks it PERSISTENT, since callers only
			/// pass rows loaded from the database.
			/// </summary>
			private MedProdu objectDataBaseToObject(MedProduDataBase medProduDataBase)
			{
					MedProdu medProdu = new MedProdu();

					medProdu.ObrCod = medProduDataBase.getObrCod();
					medProdu.TPreCod = medProduDataBase.getTPreCod();
				    medProdu.MedFecha = medProduDataBase.getMedFecha();
					medProdu.MedProlNum = medProduDataBase.getMedProLNum();
					medProdu.MedCapCod = medProduDataBase.getMedCapCod();
					medProdu.MedDesCon = medProduDataBase.getMedDesCon();
					medProdu.MedDesCod = medProduDataBase.getMedDesCod();
					medProdu.MedMeter = medProduDataBase.getMedMeter();
					medProdu.MedPNuml = medProduDataBase.getMedPNumL();

					medProdu.PersistenceState = PersistenceStateEnum.PERSISTENT;

					return medProdu;

			}

			/// <summary>
			/// Reverse of objectDataBaseToObject with the same nine fields; nothing is sent to the
			/// database until update(), write() or Lock() is called on the result.
			/// </summary>
			private MedProduDataBase objectToObjectDataBase(MedProdu medProdu)
			{
				MedProduDataBase medProduDataBase = new MedProduDataBase(dataBaseAccess);

				medProduDataBase.setObrCod(medProdu.ObrCod);
				medProduDataBase.setTPreCod(medProdu.TPreCod);
				medProduDataBase.setMedFecha(medProdu.MedFecha);
				medProduDataBase.setMedProLNum(medProdu.MedProlNum);
				medProduDataBase.setMedCapCod(medProdu.MedCapCod);
				medProduDataBase.setMedDesCon(medProdu.MedDesCon);
				medProduDataBase.setMedDesCod(medProdu.MedDesCod);
				medProduDataBase.setMedMeter(medProdu.MedMeter);
				medProduDataBase.setMedPNumL(medProdu.MedPNuml);
				
				return medProduDataBase;
			}

            /// <summary>
            /// Unlike the other lookups, passes ObrCod and TPreCod as arguments to getUltimaFecha
            /// instead of through setters; the row object serves only to run the query.
            /// </summary>
            public DateTime getUltimaMedicion(String obrCod, String tPreCod)
            {
                try
                {
                    MedProduDataBase dataBase = new MedProduDataBase(dataBaseAccess);
                    return dataBase.getUltimaFecha(obrCod, tPreCod);
                }
                    catch (PersistenceException ex)
                {
                    throw new OrathorException(ex.Message, ex);
                }
                    catch (Exception ex)
                {
                    throw new OrathorException(ex.Message, ex);
                }
            }
            #endregion
    }
}
