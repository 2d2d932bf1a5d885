namespace VelvoRia.Core.PresupuestosObra.Presupuestos
{
    using System;
    using VelvoRia.Core;
    using VelvoRia.Core.Instances;
    using VelvoRia.Core.Util;
    using VelvoRia.Persistence;
    using VelvoRia.Persistence.Access;
    using VelvoRia.Persistence.PresupuestosObra.Presupuestos;
    using VelvoRia.Utils.Enums;

    /// <summary>
    /// Controller for the zoning records of decomposed budget items. Every public database
    /// operation turns failures into OrathorException, and the operations that change data run
    /// inside their own begin, commit or rollback sequence.
    /// </summary>
    internal class ZonificacionDescompuestoController : BaseController
    {
        /// <summary>
        /// Constructor of class ZonificacionDescompuestoController, initialise reference
        /// to DataBaseAccess object for access to database and CommonPropertiesController 
        /// instance for access to common properties.
        /// </summary>
        /// <param name="DataBaseAccess">Object performing access to data base</param>
        /// <param name="CommonAtributes">Common attributes instance</param>
        public ZonificacionDescompuestoController(DataBaseAccess dataBaseAccess,
            CommonAttributesContainer commonAtributes) : base(dataBaseAccess, commonAtributes) { }

        /// <summary>
        /// Create an instance of ZonificacionDescuento object to add a new objetc.
        /// </summary>
        /// <returns>ZonificacionDescuento instance</returns>
        public ZonificacionDescompuesto createZonificacionDescuento()
        {
            return new ZonificacionDescompuesto();
        }

        /// <summary>
        /// Check if ZonificacionDescuento exists. A read operation is performed to check if exists.
        /// </summary>
        /// <param name="codObra">Construction Project Code</param>
        /// <param name="tPrecod">Price Type Code</param>
        /// <param name="codCapitulo">Chapter Code</param>
        /// <param name="codDescompuesto">Decomposition Code</param>
        /// <param name="codZonaDesc">Code for 'Zonification of Decomposition' type</param>
        /// <returns>True if exists, False if doesn't exists</returns>
        public bool existsZonificacionDescuento(String codObra,
            String tPrecod,
            String codCapitulo,
            int descompuestoCon,
            String codDescompuesto,
            String codZonaDesc)
        {
            try
            {
                ZoniDescDataBase zoniDescDataBase = new ZoniDescDataBase(dataBaseAccess);
                zoniDescDataBase.setOBRCOD(codObra);
                zoniDescDataBase.setTPRECOD(tPrecod);
                zoniDescDataBase.setCAPCOD(codCapitulo);
                zoniDescDataBase.setPARDESCON(descompuestoCon);
                zoniDescDataBase.setPARDESCOD(codDescompuesto);
                zoniDescDataBase.setZONDESCOD(codZonaDesc);

                // All six key fields are set, so this checks one specific record.
                return zoniDescDataBase.exists();
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Check if ZonificacionDescuento exists. A read operation is performed to check if exists.
        /// </summary>
        /// <param name="codZonaDesc">Code for 'Zonification of Decomposition' type</param>
        /// <returns>True if exists, False if doesn't exists</returns>
        public bool existsZonificacionDescuento(String codZonaDesc)
        {
            try
            {
                ZoniDescDataBase zoniDescDataBase = new ZoniDescDataBase(dataBaseAccess);
                // Only the zone code is set on the lookup object; the other key fields are not
                // assigned here.
                zoniDescDataBase.setZONDESCOD(codZonaDesc);

                return zoniDescDataBase.exists();
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Check if ZonificacionDescuento exists. A read operation is performed to check if exists.
        /// </summary>
        /// <param name="codObra">Construction Project Code</param>
        /// <param name="tPrecod">Price Type Code</param>
        /// <param name="codCapitulo">Chapter Code</param>
        /// <param name="codDescompuesto">Decomposition Code</param>
        /// <param name="codZonaDesc">Code for 'Zonification of Decomposition' type</param>
        /// <returns>True if exists, False if doesn't exists</returns>
        public bool existsZonificacionDescuento(String codObra,
            String tPrecod,
            String codCapitulo,
            String codDescompuesto,
            String codZonaDesc)
        {
            try
            {
                ZoniDescDataBase zoniDescDataBase = new ZoniDescDataBase(dataBaseAccess);
                zoniDescDataBase.setOBRCOD(codObra);
                zoniDescDataBase.setTPRECOD(tPrecod);
                zoniDescDataBase.setCAPCOD(codCapitulo);
                // Unlike the six-argument overload, PARDESCON is not set, so the lookup runs
                // without the decomposed-item counter.
                zoniDescDataBase.setPARDESCOD(codDescompuesto);
                zoniDescDataBase.setZONDESCOD(codZonaDesc);

                return zoniDescDataBase.exists();
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Check if exists a Name Zonification. A read operation is performed to check if exists.
        /// </summary>
        /// <param name="codObra">Construction Project Code</param> 
        /// <param name="tPrecod">Price Type Code</param>
        /// <param name="codCapitulo">Chapter Code</param>
        /// <param name="codDescompuesto">Decomposition Code</param>
        /// <param name="codZonaDesc">Code for 'Zonification of Decomposition' type</param>
        /// <returns>ZonificacionDescompuesto, null in other case</returns>
        public ZonificacionDescompuesto readZonificacionDescuento(String codObra, String tPrecod,
                    String codCapitulo, int descompuestoCon, String codDescompuesto,
                    String codZonaDesc)
        {
            try
            {
                ZoniDescDataBase zoniDescDataBase = new ZoniDescDataBase(dataBaseAccess);
                zoniDescDataBase.setOBRCOD(codObra);
                zoniDescDataBase.setTPRECOD(tPrecod);
                zoniDescDataBase.setCAPCOD(codCapitulo);
                zoniDescDataBase.setPARDESCON(descompuestoCon);
                zoniDescDataBase.setPARDESCOD(codDescompuesto);
                zoniDescDataBase.setZONDESCOD(codZonaDesc);

                // If the object don't exist null value is returned
                if (!zoniDescDataBase.read()) return null;

                // The entity is built only after read() has returned true, so it always reflects
                // an existing row.
                ZonificacionDescompuesto zonificacionDescompuesto =
                    objectDataBaseToObject(zoniDescDataBase);

                return zonificacionDescompuesto;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Check if a ZonificacionDescuento is valid from the constraets defined 
        /// in the metadata definition (validate on define())
        /// </summary>   
        /// <param name="ZonificacionDescuento">ZonificacionDescuento is an object business entity of system domain</param>
        /// <returns>True if it is valid, false if isn't valid</returns>
        public bool isValidZonificacionDescuento(ZonificacionDescompuesto zonificacionDescuento)
        {
            // A null entity throws NullReferenceException here. In update and write this happens
            // before the try, so it is not wrapped in OrathorException and no transaction is
            // started.
            return zonificacionDescuento.IsValid();
        }

        /// <summary>
        /// Update ZonificacionDescuento in data base
        /// </summary>
        /// <param name="ZonificacionDescuento">ZonificacionDescuento is an object business entity of system domain</param>
        public void updateZonificacionDescuento(ZonificacionDescompuesto zonificacionDescuento)
        {
            // An entity that fails IsValid is neither written nor reported: no transaction starts,
            // no exception is raised and PersistenceState is untouched. Callers that need to know
            // must check validity or the state themselves.
            if (isValidZonificacionDescuento(zonificacionDescuento))
            {
                try
                {
                    getInstance().beginTransaction();
                    ZoniDescDataBase zoniDescDataBase = objectToObjectDataBase(zonificacionDescuento);
                    zoniDescDataBase.update();
                    getInstance().commitTransaction();
                    // Saved is set only after the commit returns, so a failure at any step rolls
                    // back and leaves the entity in its previous state.
                    zonificacionDescuento.PersistenceState = PersistenceStateEnum.Saved;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Write ZonificacionDescuento in data base 
        /// </summary>
        /// <param name="ZonificacionDescuento">ZonificacionDescuento is an object business entity of system domain</param>
        public void writeZonificacionDescuento(ZonificacionDescompuesto zonificacionDescuento)
        {
            if (isValidZonificacionDescuento(zonificacionDescuento))
            {
                try
                {
                    getInstance().beginTransaction();
                    ZoniDescDataBase zoniDescDataBase = objectToObjectDataBase(zonificacionDescuento);
                    zoniDescDataBase.write();
                    getInstance().commitTransaction();
                    // As in update, Saved is set only once the insert is committed.
                    zonificacionDescuento.PersistenceState = PersistenceStateEnum.Saved;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    // The UI flag from the persistence layer decides both the logging action and
                    // whether the message is shown on the entity. Other exceptions use the
                    // constructor without an explicit action.
                    ActionOnCatch action = e.PropagateToUI ? ActionOnCatch.LogAndPropagate :
                                                             ActionOnCatch.OnlyLog;
                    if (e.PropagateToUI)
                    {
                        // The error is always attached to the CodObra property, whichever field
                        // caused it, so the form shows it on that field.
                        zonificacionDescuento.AddExternalError("CodObra", e.Message);
                    }
                    throw new OrathorException(e.Message, e, action);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Delete ZonificacionDescuento in data base 
        /// </summary>
        /// <param name="codObra">Construction Project Code</param> 
        /// <param name="tPrecod">Price Type Code</param>
        /// <param name="codCapitulo">Chapter Code</param>
        /// <param name="codDescompuesto">Decomposition Code</param>
        /// <param name="codZonaDesc">Code for 'Zonification of Decomposition' type</param>
        public void deleteZonificacionDescuento(String codObra, String tPrecod,
            String codCapitulo, int descompuestoCon, String codDescompuesto,
            String codZonaDesc)
        {
            try
            {
                getInstance().beginTransaction();
                ZoniDescDataBase zoniDescDataBase = new ZoniDescDataBase(dataBaseAccess);
                zoniDescDataBase.setOBRCOD(codObra);
                zoniDescDataBase.setTPRECOD(tPrecod);
                zoniDescDataBase.setCAPCOD(codCapitulo);
                zoniDescDataBase.setPARDESCON(descompuestoCon);
                zoniDescDataBase.setPARDESCOD(codDescompuesto);
                zoniDescDataBase.setZONDESCOD(codZonaDesc);
                zoniDescDataBase.delete();
                getInstance().commitTransaction();
            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                // Only PersistenceException carries the UI flag; the object overload of delete
                // relies on this action to decide whether to attach the message.
                ActionOnCatch action = e.PropagateToUI ? ActionOnCatch.LogAndPropagate :
                                                         ActionOnCatch.OnlyLog;
                throw new OrathorException(e.Message, e, action);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Delete ZonificacionDescuento in data base 
        /// </summary>
        /// <param name="ZonificacionDescuento">ZonificacionDescuento is an object business entity of system domain</param>
        public void deleteZonificacionDescuento(ZonificacionDescompuesto zonificacionDescuento)
        {
            try
            {
                // Delegates to the key-based delete, so the same transaction and exception mapping
                // apply.
                deleteZonificacionDescuento(zonificacionDescuento.CodObra, zonificacionDescuento.TPrecod,
                    zonificacionDescuento.CodCapitulo, zonificacionDescuento.DescompuestoCon, zonificacionDescuento.CodDescompuesto,
                    zonificacionDescuento.CodZonaDesc);
                // The entity is marked deleted only after the delete has committed. On failure its
                // state is left as it was.
                zonificacionDescuento.setDeleted();
            }
            catch (OrathorException e)
            {
                // LogAndPropagate is set only by the key-based delete for a PersistenceException
                // flagged for the UI, so only those messages are attached to CodObra.
                if (e.Action == ActionOnCatch.LogAndPropagate)
                {
                    zonificacionDescuento.AddExternalError("CodObra", e.Message);
                }
                throw e;
            }
        }

        /// <summary>
        /// Lock a table row in data base (write lock). 
        /// </summary>
        /// <param name="ZonificacionDescuento">Object ZonificacionDescuento to verify lock.</param>
        /// <param name="bUpdate">If bUpdate is set to true a lock exclusive is performed, in other
        /// case a lock for read is performed</param>
        /// <returns>The results obtained are: Exclusive Lock, Shared Lock and Row Doesn´t Exists</returns>
        public LockingResult lockZonificacionDescuento(ZonificacionDescompuesto zonificacionDescuento, bool bUpdate)
        {
            // This default is returned only when the row is missing; every other path either
            // assigns a result or throws.
            LockingResult lockingResult = LockingResult.RowDoesntExists;

            try
            {
                // On exclusive success, this transaction is left open on purpose so the row stays
                // locked. It ends only when a later commit or rollback runs, so callers that get
                // ExclusiveLock must make sure one follows.
                getInstance().beginTransaction();
                // The full entity is copied, including Porcentaje, although only the key fields
                // identify the row to lock.
                ZoniDescDataBase zoniDescDataBase = objectToObjectDataBase(zonificacionDescuento);

                // First, try exclusive lock
                if (!zoniDescDataBase.Lock())
                {
                    // The failed lock attempt's transaction is ended before the existence check,
                    // so that check runs outside it.
                    getInstance().rollbackTransaction();

                    // It fails to adquire exclusive lock, then try with a  shared lock
                    if (!existsZonificacionDescuento(zonificacionDescuento.CodObra, zonificacionDescuento.TPrecod,
                        zonificacionDescuento.CodCapitulo, zonificacionDescuento.DescompuestoCon, zonificacionDescuento.CodDescompuesto,
                        zonificacionDescuento.CodZonaDesc))
                    {
                        lockingResult = LockingResult.RowDoesntExists;
                    }
                    else
                    {
                        // The row exists but Lock() returned false, so the caller is told it may
                        // read but not update. Only a missing row gives RowDoesntExists.
                        lockingResult = LockingResult.SharedLock;
                    }
                }
                else
                {
                    lockingResult = LockingResult.ExclusiveLock;
                    // Don't need unlock because need keep lock to posterior update
                }
            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (OrathorException e)
            {
                getInstance().rollbackTransaction();
                // existsZonificacionDescuento wraps its failures in OrathorException, so a
                // busy-resource error (Oracle ORA-00054) raised there arrives in this branch. It
                // is matched by message text and reported as SharedLock rather than thrown. Any
                // other OrathorException is wrapped again and rethrown.
                if (e.Message.Contains("ORA-00054"))
                {
                    // Resource busy
                    lockingResult = LockingResult.SharedLock;
                }
                else
                {
                    throw new OrathorException(e.Message, e);
                }
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }

            return lockingResult;
        }

        /// <summary>
        /// Get BusinessContainer with all ZonificacionDescuento with a matching descripcion in data base
        /// or all ZonificacionDescuento if not param recived.
        /// </summary>
        /// <param name="searchText">Text for search</param>
        /// <param name="rows">Numbers limit rows returned</param>
        /// <returns>BusinessContainer with ZonificacionDescuento</returns>
        public BusinessContainer<ZonificacionDescompuesto> readZonificacionDescuento(String searchText, int rows)
        {
            try
            {
                ZoniDescDataBaseContainer zoniDescDataBaseContainer =
                       new ZoniDescDataBaseContainer(dataBaseAccess);
                zoniDescDataBaseContainer.readByDesc(searchText, rows);
                BusinessContainer<ZonificacionDescompuesto> zonificacionDescuentoList =
                     new BusinessContainer<ZonificacionDescompuesto>();
                // Each row becomes a new entity marked Saved, so changes to the returned objects
                // do not affect the container rows.
                foreach (ZoniDescDataBase zoniDescDataBase in zoniDescDataBaseContainer)
                {
                    zonificacionDescuentoList.Add(objectDataBaseToObject(zoniDescDataBase));
                }

                return zonificacionDescuentoList;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Get BusinessContainer with the ZonificacionDescuento of one decomposition
        /// </summary>
        /// <param name="codObra">Construction Project Code</param>
        /// <param name="tPrecod">Price Type Code</param>
        /// <param name="codCapitulo">Chapter Code</param>
        /// <param name="codDescompuesto">Decomposition Code</param>
        /// <returns>BusinessContainer with ZonificacionDescuento</returns>
        public BusinessContainer<ZonificacionDescompuesto> readZonificacionDescuento(String codObra, String tPrecod,
                String codCapitulo, int descompuestoCon, String codDescompuesto)
        {
            try
            {
                ZoniDescDataBaseContainer zoniDescDataBaseContainer = new ZoniDescDataBaseContainer(dataBaseAccess);
                zoniDescDataBaseContainer.readByDesc(String.Empty, 0);
                BusinessContainer<ZonificacionDescompuesto> zonificacionDescuentoList = new BusinessContainer<ZonificacionDescompuesto>();
                foreach (ZoniDescDataBase zoniDescDataBase in zoniDescDataBaseContainer)
                {
                    if (zoniDescDataBase.getOBRCOD() == codObra && zoniDescDataBase.getTPRECOD() == tPrecod &&
                        zoniDescDataBase.getCAPCOD() == codCapitulo && zoniDescDataBase.getPARDESCON() == descompuestoCon &&
                        zoniDescDataBase.getPARDESCOD() == codDescompuesto)
                    {
                        zonificacionDescuentoList.Add(objectDataBaseToObject(zoniDescDataBase));
                    }
                }

                return zonificacionDescuentoList;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Get array of string of key ZonificacionDescuento
        /// </summary>
        /// <returns>Array of string with all ZonificacionDescuento keys</returns>
        public String[][] getKeysZonificacionDescuento()
        {
            try
            {
                ZoniDescDataBaseContainer zoniDescDataBaseContainer = new ZoniDescDataBaseContainer(dataBaseAccess);
                zoniDescDataBaseContainer.readByDesc(String.Empty, 0);
                // The array is sized from the container count before the loop, so there is one
                // entry per row read, in container order.
                String[][] keys = new String[zoniDescDataBaseContainer.Count][];
                int i = 0;
                foreach (ZoniDescDataBase zoniDescDataBase in zoniDescDataBaseContainer)
                {
                    // Each key always has six strings in fixed order: OBRCOD, TPRECOD, CAPCOD,
                    // PARDESCON, PARDESCOD, ZONDESCOD. Porcentaje is not included.
                    String[] rgCampos = new String[6];
                    rgCampos[0] = zoniDescDataBase.getOBRCOD();
                    rgCampos[1] = zoniDescDataBase.getTPRECOD();
                    rgCampos[2] = zoniDescDataBase.getCAPCOD();
                    // The integer counter is stored as decimal text, for example 3 becomes "3".
                    // Consumers must parse it back to compare it with DescompuestoCon.
                    rgCampos[3] = zoniDescDataBase.getPARDESCON().ToString();
                    rgCampos[4] = zoniDescDataBase.getPARDESCOD();
                    rgCampos[5] = zoniDescDataBase.getZONDESCOD();
                    keys[i] = rgCampos;
                    ++i;
                }

                return keys;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Return a object ZonificacionDescuento with data from dataBase object
        /// </summary>
        /// <param name="zoniDescDataBase"></param>
        /// <returns>Object returned</returns>
        private ZonificacionDescompuesto objectDataBaseToObject(ZoniDescDataBase zoniDescDataBase)
        {
            ZonificacionDescompuesto zonificacionDescuento = new ZonificacionDescompuesto();
            zonificacionDescuento.CodObra = zoniDescDataBase.getOBRCOD();
            zonificacionDescuento.TPrecod = zoniDescDataBase.getTPRECOD();
            zonificacionDescuento.CodCapitulo = zoniDescDataBase.getCAPCOD();
            zonificacionDescuento.DescompuestoCon = zoniDescDataBase.getPARDESCON();
            zonificacionDescuento.CodDescompuesto = zoniDescDataBase.getPARDESCOD();
            zonificacionDescuento.CodZonaDesc = zoniDescDataBase.getZONDESCOD();
            zonificacionDescuento.Porcentaje = zoniDescDataBase.getZONDESPOR();
            // Marked Saved because the values come straight from the database, so the entity is
            // not treated as a new record.
            zonificacionDescuento.PersistenceState = PersistenceStateEnum.Saved;

            return zonificacionDescuento;
        }

        /// <summary>
        /// Return a dataBase object ZonificacionDescuento with data from object ZonificacionDescuento
        /// </summary>
        /// <param name="zoniDescDataBase"></param>
        /// <returns>DataBase object returned</returns>
        private ZoniDescDataBase objectToObjectDataBase(ZonificacionDescompuesto zonificacionDescuento)
        {
            // Porcentaje is copied along with the six key fields, so update and write store the
            // percentage together with the key.
            ZoniDescDataBase zoniDescDataBase = new ZoniDescDataBase(dataBaseAccess);
            zoniDescDataBase.setOBRCOD(zonificacionDescuento.CodObra);
            zoniDescDataBase.setTPRECOD(zonificacionDescuento.TPrecod);
            zoniDescDataBase.setCAPCOD(zonificacionDescuento.CodCapitulo);
            zoniDescDataBase.setPARDESCON(zonificacionDescuento.DescompuestoCon);
            zoniDescDataBase.setPARDESCOD(zonificacionDescuento.CodDescompuesto);
            zoniDescDataBase.setZONDESCOD(zonificacionDescuento.CodZonaDesc);
            zoniDescDataBase.setZONDESPOR(zonificacionDescuento.Porcentaje);
            return zoniDescDataBase;
        }
    }
}
