/*
 * Bridges Unidad business objects and UnidadesDataBase persistence records: each call copies key
 * or field values into a record or a UnidadesDataBaseContainer, runs the database operation, and
 * maps results back through objectDataBaseToObject. A Unidad is identified by six key parts
 * (ObrCod, TPreCod, CapCod, ParDesCon, ParDesCod, MedLNum), and the container queries that take
 * only the first five select every MedLNum under them. Writes, deletes and locks run inside
 * transactions obtained through getInstance(). Write and delete paths commit on success, and every
 * transactional path rolls back on failure. Every caught exception is rethrown as
 * OrathorException, and some paths attach an ActionOnCatch telling the UI how to handle the
 * message.
 */
using VelvoRia.Core.Instances;
using VelvoRia.Core.Util;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.PresupuestosObra.Presupuestos;
using System;
using System.Collections;
using VelvoRia.Utils.Enums;

namespace VelvoRia.Core.PresupuestosObra.Presupuestos
{
    /// <summary>
    /// Clase que implementa la funcionalidad de la capa de negocio de los objetos de negocio relacionados con Unidad
    /// </summary>
    internal class UnidadController : BaseController
    {
        /// <summary>
        /// Passes the database access and shared attributes to BaseController; dataBaseAccess is
        /// what every UnidadesDataBase record and container in this class is built on.
        /// </summary>
        public UnidadController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes) : base(dataBaseAccess, commonAtributes)
        {
        }

        /// <summary>
        /// Returns a fresh, unpopulated Unidad; nothing is read or written.
        /// </summary>
        public Unidad createUnidad()
        {
            return new Unidad();
        }

        /// <summary>
        /// Checks whether a record exists for the full six-part key without loading its other
        /// fields. lockUnidad uses it to tell a missing row from a locked one. Any failure,
        /// persistence or otherwise, comes back as OrathorException with no ActionOnCatch.
        /// </summary>
        public bool existsUnidad(string obrCod, string tPreCod, string capCod, int parDesCon, string parDesCod, int medLNum)
        {
            try
            {
                UnidadesDataBase unidadesDataBase = new UnidadesDataBase(dataBaseAccess);
                unidadesDataBase.setObrCod(obrCod);
                unidadesDataBase.setTPreCod(tPreCod);
                unidadesDataBase.setCapCod(capCod);
                unidadesDataBase.setParDesCon(parDesCon);
                unidadesDataBase.setParDesCod(parDesCod);
                unidadesDataBase.setMedLNum(medLNum);

                return unidadesDataBase.exists();
            }
            catch(PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch(Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Loads one unit by its six-part key. It returns null when read() reports no row, so
        /// callers must test for null rather than expect an exception.
        /// </summary>
        public Unidad readUnidad(string obrCod, string tPreCod, string capCod, int parDesCon, string parDesCod, int medLNum)
        {
            try
            {
                UnidadesDataBase unidadesDataBase = new UnidadesDataBase(dataBaseAccess);
                unidadesDataBase.setObrCod(obrCod);
                unidadesDataBase.setTPreCod(tPreCod);
                unidadesDataBase.setCapCod(capCod);
                unidadesDataBase.setParDesCon(parDesCon);
                unidadesDataBase.setParDesCod(parDesCod);
                unidadesDataBase.setMedLNum(medLNum);

                if(!unidadesDataBase.read())
                {
                    return null;
                }

                // All eleven fields are copied, and the result is marked Persistent.
                Unidad unidad = objectDataBaseToObject(unidadesDataBase);
                return unidad;
            }
            catch(PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch(Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Delegates to Unidad.IsValid. updateUnidad and writeUnidad use it as a gate and do
        /// nothing for an invalid unit, raising no error.
        /// </summary>
        public bool isValidUnidad(Unidad unidad)
        {
            return unidad.IsValid();
        }

        /// <summary>
        /// Saves changes to an existing row inside a transaction. PersistenceState becomes
        /// Persistent only after the commit, so a failed update leaves the unit's state as it was.
        /// </summary>
        public void updateUnidad(Unidad unidad)
        {
            if(isValidUnidad(unidad))
            {
                try
                {
                    getInstance().beginTransaction();

                    UnidadesDataBase unidadesDataBase = objectToObjectDataBase(unidad);
                    unidadesDataBase.update();

                    getInstance().commitTransaction();

                    unidad.PersistenceState = PersistenceStateEnum.Persistent;
                }
                catch(PersistenceException e)
                {
                    // The rollback runs before the rethrow so the transaction begun above is
                    // closed on every failure path.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch(Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Inserts a new row for the unit within its own transaction; reemplazarLineasDeMedicion
        /// calls it once per line.
        /// </summary>
        public void writeUnidad(Unidad unidad)
        {
            if(isValidUnidad(unidad))
            {
                try
                {
                    getInstance().beginTransaction();

                    UnidadesDataBase unidadesDataBase = objectToObjectDataBase(unidad);
                    unidadesDataBase.write();

                    getInstance().commitTransaction();

                    unidad.PersistenceState = PersistenceStateEnum.Persistent;
                }
                catch(PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    ActionOnCatch action;
                    // When the persistence layer asks for UI propagation, the message is also
                    // recorded on the unit as an external error against "ObrCod". Otherwise the UI
                    // is told to show the message to the user.
                    if(e.PropagateToUI)
                    {
                        action = ActionOnCatch.PropagateToUI;
                        unidad.AddExternalError("ObrCod", e.Message);
                    }
                    else
                    {
                        action = ActionOnCatch.ShowMessageToTheUser;
                    }
                    throw new OrathorException(e.Message, e, action);
                }
                catch(Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Deletes by the six-part key in a transaction. The ActionOnCatch comes from the
        /// PersistenceException's PropagateToUI flag, and other exceptions are wrapped with no
        /// action.
        /// </summary>
        public void deleteUnidad(string obrCod, string tPreCod, string capCod, int parDesCon, string parDesCod, int medLNum)
        {
            try
            {
                getInstance().beginTransaction();

                UnidadesDataBase unidadesDataBase = new UnidadesDataBase(dataBaseAccess);
                unidadesDataBase.setObrCod(obrCod);
                unidadesDataBase.setTPreCod(tPreCod);
                unidadesDataBase.setCapCod(capCod);
                unidadesDataBase.setParDesCon(parDesCon);
                unidadesDataBase.setParDesCod(parDesCod);
                unidadesDataBase.setMedLNum(medLNum);

                unidadesDataBase.delete();

                getInstance().commitTransaction();
            }
            catch(PersistenceException e)
            {
                getInstance().rollbackTransaction();
                ActionOnCatch action = (e.PropagateToUI?ActionOnCatch.PropagateToUI : ActionOnCatch.ShowMessageToTheUser);
                throw new OrathorException(e.Message, e, action);
            }
            catch(Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Reuses the key overload and calls setDeleted only after that delete has returned without
        /// throwing.
        /// </summary>
        public void deleteUnidad(Unidad unidad)
        {
            try
            {
                deleteUnidad(unidad.ObrCod, unidad.TPreCod, unidad.CapCod, unidad.ParDesCon, unidad.ParDesCod, unidad.MedLNum);
                unidad.setDeleted();
            }
            catch(OrathorException e)
            {
                // The inner overload has already chosen the action. For PropagateToUI, the message
                // is also added to the unit against "ObrCod", matching writeUnidad, before the
                // same exception is rethrown.
                if(e.Action == ActionOnCatch.PropagateToUI)
                {
                    unidad.AddExternalError("ObrCod", e.Message);
                }

                throw e;
            }
        }

        /// <summary>
        /// Tries to lock the unit's row and reports the outcome as a LockingResult. When Lock()
        /// succeeds, the method returns LOCK_SUCCESS without committing or rolling back the
        /// transaction begun here.
        /// </summary>
        public LockingResult lockUnidad(Unidad unidad, bool bUpdate)
        {
            // This is only a starting value: every path below either overwrites it or throws.
            LockingResult lockingResult = LockingResult.LOCK_OTHER_ERROR;
            try
            {                
                getInstance().beginTransaction();

                UnidadesDataBase unidadesDataBase = objectToObjectDataBase(unidad);
                if(!unidadesDataBase.Lock())
                {
                    // The transaction is rolled back before the existence check. That check then
                    // decides the result: no row gives RECORD_NOT_FOUND, and a row that exists but
                    // could not be locked gives RECORD_LOCKED.
                    getInstance().rollbackTransaction();

                    if(!this.existsUnidad(unidad.ObrCod, unidad.TPreCod, unidad.CapCod, unidad.ParDesCon, unidad.ParDesCod, unidad.MedLNum))
                    {
                        lockingResult = LockingResult.RECORD_NOT_FOUND;
                    }
                    else
                    {
                        lockingResult = LockingResult.RECORD_LOCKED;
                    }
                }
                else
                {
                    lockingResult = LockingResult.LOCK_SUCCESS;
                }  
            }
            catch(PersistenceException e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch(OrathorException e)
            {
                // An OrathorException can arrive here from existsUnidad. A message containing
                // "ORA-00054" is turned into RECORD_LOCKED instead of an error, and any other
                // message is wrapped again and thrown.
                getInstance().rollbackTransaction();
                if(!e.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(e.Message, e);
                }
                else
                {
                    lockingResult = LockingResult.RECORD_LOCKED; 
                }              
            }
            catch(Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }

            return lockingResult;
        }

        /// <summary>
        /// Searches by description: readByDesc receives searchText and rows as given. Each record
        /// is converted to a Persistent Unidad in the order the container enumerates them, and an
        /// empty enumeration yields an empty container.
        /// </summary>
        public BusinessContainer<Unidad> readUnidades(string searchText, int rows)
        {
            try
            {
                UnidadesDataBaseContainer unidadesContainer = new UnidadesDataBaseContainer(dataBaseAccess);

                unidadesContainer.readByDesc(searchText, rows);

                BusinessContainer<Unidad> container = new BusinessContainer<Unidad>();

                IEnumerator iEnumerator = unidadesContainer.GetEnumerator();
                while(iEnumerator.MoveNext())
                {
                    UnidadesDataBase unidadDataBase = (UnidadesDataBase)iEnumerator.Current;

                    container.Add(objectDataBaseToObject(unidadDataBase));
                }

                return container;
            }
            catch(PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch(Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Returns every measurement line under one five-part parent key, across all MedLNum
        /// values, converted the same way as the description search.
        /// </summary>
        public BusinessContainer<Unidad> readUnidades(string sObrCod, string sTPreCod, string sCapCod, int sParDesCon, string sParDesCod)
        {
            try
            {
                UnidadesDataBaseContainer unidadesContainer = new UnidadesDataBaseContainer(dataBaseAccess);

                unidadesContainer.readUnidadesMedicionDescompuesto(sObrCod, sTPreCod, sCapCod, sParDesCon, sParDesCod);

                BusinessContainer<Unidad> container = new BusinessContainer<Unidad>();

                IEnumerator iEnumerator = unidadesContainer.GetEnumerator();
                while(iEnumerator.MoveNext())
                {
                    UnidadesDataBase unidadDataBase = (UnidadesDataBase)iEnumerator.Current;

                    container.Add(objectDataBaseToObject(unidadDataBase));
                }

                return container;
            }
            catch(PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch(Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Builds a key table with one row per record returned by readByDesc with empty text and 0
        /// rows. Each row holds the six key parts as strings in key order, so ParDesCon 3 and
        /// MedLNum 12 become "3" and "12".
        /// </summary>
        public string[][] getKeysUnidad()
        {
            try
            {                
                UnidadesDataBaseContainer unidadesContainer = new UnidadesDataBaseContainer(dataBaseAccess);
                unidadesContainer.readByDesc(String.Empty, 0);

                // The array is sized from Count before enumeration, and i fills it slot by slot as
                // the enumerator yields records.
                string[][] keys = new string[unidadesContainer.Count][];


                int i = 0;
                IEnumerator iEnumerator = unidadesContainer.GetEnumerator();
                while(iEnumerator.MoveNext())
                {
                    UnidadesDataBase unidadesDataBase = (UnidadesDataBase)iEnumerator.Current;

                    string[] keysLine = { 
                                           unidadesDataBase.getObrCod(),
                                           unidadesDataBase.getTPreCod(),
                                           unidadesDataBase.getCapCod(), 
                                           unidadesDataBase.getParDesCon().ToString(), 
                                           unidadesDataBase.getParDesCod(), 
                                           unidadesDataBase.getMedLNum().ToString()
                                        };
                    keys[i] = keysLine;
                    i++;
                }
                return keys;
            }
            catch(PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch(Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Maps a database record to a business object field by field. Marking it Persistent means
        /// every unit handed out by the read methods is already flagged as stored.
        /// </summary>
        private Unidad objectDataBaseToObject(UnidadesDataBase unidadesDataBase)
        {
            Unidad unidad = new Unidad();
            unidad.ObrCod = unidadesDataBase.getObrCod();
            unidad.TPreCod = unidadesDataBase.getTPreCod();
            unidad.CapCod = unidadesDataBase.getCapCod();
            unidad.ParDesCon = unidadesDataBase.getParDesCon();
            unidad.ParDesCod = unidadesDataBase.getParDesCod();
            unidad.MedLNum = unidadesDataBase.getMedLNum();
            unidad.MedDes = unidadesDataBase.getMedDes();                
            unidad.MedUni = unidadesDataBase.getMedUni();
            unidad.MedAlt = unidadesDataBase.getMedAlt();
            unidad.MedLat = unidadesDataBase.getMedLat();
            unidad.MedLon = unidadesDataBase.getMedLon();

            unidad.PersistenceState = PersistenceStateEnum.Persistent;
            return unidad;
        }

        /// <summary>
        /// Maps in the reverse direction, building a new record on dataBaseAccess from all eleven
        /// fields; the unit's PersistenceState is not carried over.
        /// </summary>
        private UnidadesDataBase objectToObjectDataBase(Unidad unidad)
        {
            UnidadesDataBase unidadesDataBase = new UnidadesDataBase(dataBaseAccess);
            unidadesDataBase.setObrCod(unidad.ObrCod);
            unidadesDataBase.setTPreCod(unidad.TPreCod);
            unidadesDataBase.setCapCod(unidad.CapCod);
            unidadesDataBase.setParDesCon(unidad.ParDesCon);
            unidadesDataBase.setParDesCod(unidad.ParDesCod);
            unidadesDataBase.setMedLNum(unidad.MedLNum);
            unidadesDataBase.setMedDes(unidad.MedDes);
            unidadesDataBase.setMedUni(unidad.MedUni);
            unidadesDataBase.setMedAlt(unidad.MedAlt);
            unidadesDataBase.setMedLat(unidad.MedLat);
            unidadesDataBase.setMedLon(unidad.MedLon);

            return unidadesDataBase;
        }

        /// <summary>
        /// Asks the container for the total of the lines under the five-part parent key. There is
        /// no try/catch here, so any exception reaches the caller as thrown rather than as
        /// OrathorException.
        /// </summary>
        public decimal getTotalesLineasDeMedicion(string sObrCod, string sTPreCod, string sCapCod, int iParDesCon, string sParDesCod)
        {
            UnidadesDataBaseContainer unidadesContainer = new UnidadesDataBaseContainer(dataBaseAccess);

            decimal dTotalPrecio = unidadesContainer.getTotalesUnidadesMedicionDescompuesto(sObrCod, sTPreCod, sCapCod, iParDesCon, sParDesCod);
            return dTotalPrecio;
        }

        /// <summary>
        /// This is the public entry point; reemplazarLineasDeMedicion calls the internal variant
        /// directly.
        /// </summary>
        public void deleteLineasDeMedicion(string sObrCod, string sTPreCod, string sCapCod, int iParDesCon, string sParDesCod)
        {
            deleteLineasDeMedicionInternal(sObrCod, sTPreCod, sCapCod, iParDesCon, sParDesCod);
        }

        /// <summary>
        /// Reads all lines under the five-part parent key into a container and deletes them through
        /// it, inside one transaction. A parent with no lines still begins and commits a
        /// transaction.
        /// </summary>
        internal void deleteLineasDeMedicionInternal(string sObrCod, string sTPreCod, string sCapCod, int iParDesCon, string sParDesCod)
        {
            try
            {
                getInstance().beginTransaction();

                UnidadesDataBaseContainer unidadesContainer = new UnidadesDataBaseContainer(dataBaseAccess);

                unidadesContainer.readUnidadesMedicionDescompuesto(sObrCod, sTPreCod, sCapCod, iParDesCon, sParDesCod);

                unidadesContainer.delete();

                getInstance().commitTransaction();
            }
            catch(PersistenceException e)
            {
                getInstance().rollbackTransaction();
                ActionOnCatch action = (e.PropagateToUI ? ActionOnCatch.PropagateToUI : ActionOnCatch.ShowMessageToTheUser);
                throw new OrathorException(e.Message, e, action);
            }
            catch(Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        public void insertLineaDeMedicion(string sObrCod, string sTPreCod, string sCapCod, int iParDesCon, string sParDesCod, decimal dTotal)
        {

            try
            {
                getInstance().beginTransaction();

                UnidadesDataBase unidadesDataBase = new UnidadesDataBase(dataBaseAccess);
                unidadesDataBase.setObrCod(sObrCod);
                unidadesDataBase.setTPreCod(sTPreCod);
                unidadesDataBase.setCapCod(sCapCod);
                unidadesDataBase.setParDesCon(iParDesCon);
                unidadesDataBase.setParDesCod(sParDesCod);
                unidadesDataBase.setMedLNum(1);
                unidadesDataBase.setMedDes(" ");
                unidadesDataBase.setMedUni(dTotal);
                unidadesDataBase.setMedAlt(0);
                unidadesDataBase.setMedLat(0);
                unidadesDataBase.setMedLon(0);

                if(!unidadesDataBase.exists())
                {
                    unidadesDataBase.write();
                }

                getInstance().commitTransaction();
            }
            catch(PersistenceException e)
            {
                getInstance().rollbackTransaction();
                ActionOnCatch action = (e.PropagateToUI ? ActionOnCatch.PropagateToUI : ActionOnCatch.ShowMessageToTheUser);
                throw new OrathorException(e.Message, e, action);
            }
            catch(Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }

        }


        /// <summary>
        /// Replaces all lines of one parent with the given list and returns the sum of their
        /// rounded quantities. The parent key is taken from lineas[0]: every existing line under it
        /// is deleted, then the list is written back renumbered from 1 in list order. A null or
        /// empty list skips all of this and returns 0.
        /// </summary>
        public decimal reemplazarLineasDeMedicion(BusinessContainer<Unidad> lineas, int iPrecision)
        {

            decimal dTotalCantidad = 0;
            try
            {
                if(lineas != null && lineas.Count > 0)
                {
                    getInstance().beginTransaction();

                    String sObrCod = lineas[0].ObrCod;
                    String sTPreCod = lineas[0].TPreCod;
                    String sCapCod = lineas[0].CapCod;
                    int iParDesCon = lineas[0].ParDesCon;
                    String sParDesCod = lineas[0].ParDesCod;

                    deleteLineasDeMedicionInternal(sObrCod, sTPreCod, sCapCod, iParDesCon, sParDesCod);

                    // Renumbering overwrites MedLNum on the caller's objects. For example, lines
                    // that held 2, 5 and 9 become 1, 2 and 3, so no gaps remain after the delete.
                    int lineaNum = 1;
                    foreach(Unidad unidad in lineas)
                    {
                        unidad.MedLNum = lineaNum;
                        // writeUnidad skips a unit that fails isValidUnidad without error, yet
                        // that unit still takes a line number and its quantity still adds to the
                        // total.
                        writeUnidad(unidad);
                        // Each quantity is rounded half away from zero before summing. With
                        // iPrecision 2, quantities of 1.005 and 2.335 give 1.01 and 2.34, for a
                        // total of 3.35. Math.Round throws if iPrecision is outside 0..28, and the
                        // catch below wraps that exception.
                        dTotalCantidad += Math.Round(unidad.Cantidad, iPrecision, MidpointRounding.AwayFromZero);
                        lineaNum++;
                    }

                    getInstance().commitTransaction();
                }

                return dTotalCantidad;
            }
            catch(PersistenceException e)
            {
                getInstance().rollbackTransaction();
                ActionOnCatch action = (e.PropagateToUI ? ActionOnCatch.PropagateToUI : ActionOnCatch.ShowMessageToTheUser);
                throw new OrathorException(e.Message, e, action);
            }
            catch(Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }

        }
    }
}
