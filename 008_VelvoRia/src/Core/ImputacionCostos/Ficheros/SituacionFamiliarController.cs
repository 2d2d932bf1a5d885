using System;

using VelvoRia.Core;
using VelvoRia.Core.ImputacionCostos.Ficheros;
using VelvoRia.Core.Util;
using VelvoRia.Core.Instances;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.ImputacionCostos.Ficheros;

namespace VelvoRia.Core.ImputacionCostos.Ficheros
{
    //Situacion Familiar Controller
    internal class SituacionFamiliarController : BaseController
    {
        public SituacionFamiliarController(DataBaseAccess dataBaseAccess,
                CommonAttributesContainer commonAtributes) : base(dataBaseAccess, commonAtributes) { }

        //crea una instancia de SituacionFamiliar
        public SituacionFamiliar createSituacionFamiliar()
        {
            return new SituacionFamiliar();
        }

        //comprueba si existe SituacionFamiliar
        public bool existsSituacionFamiliar(int codigo)
        {
            try
            {
                // Runs outside any transaction begun here, so it also works after
                // lockSituacionFamiliar has rolled back.
                Net07ComboSitFamiliarDataBase situacionFamiliarDataBase = new Net07ComboSitFamiliarDataBase(dataBaseAccess);
                
                situacionFamiliarDataBase.setCODIGO(codigo);
                
                return situacionFamiliarDataBase.exists();
            }
            catch (PersistenceException ex)
            {
                // Every failure leaves this class as an OrathorException. Persistence errors keep
                // their message and are kept as the inner exception.
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        //lee un SituacionFamiliar de la BD
        public SituacionFamiliar readSituacionFamiliar(int codigo)
        {
            try
            {
                Net07ComboSitFamiliarDataBase situacionFamiliarDataBase = new Net07ComboSitFamiliarDataBase(dataBaseAccess);
                
                situacionFamiliarDataBase.setCODIGO(codigo);
                
                // Returns null when no row has this code, not an exception.
                if (!situacionFamiliarDataBase.read())
                {
                   return null;
                }

                SituacionFamiliar situacionFamiliar = this.objectDataBaseToObject(situacionFamiliarDataBase);

                return situacionFamiliar;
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

         //lee un SituacionFamiliar de la BD
        public SituacionFamiliar readSituacionFamiliarByDesc(String descripcion)
        {
            try
            {
                Net07ComboSitFamiliarDataBase situacionFamiliarDataBase = new Net07ComboSitFamiliarDataBase(dataBaseAccess);

                situacionFamiliarDataBase.setDESCRIPCION(descripcion);

                // Returns null when no row has this description. When several rows match, which
                // one is read is up to readByDesc.
                if (!situacionFamiliarDataBase.readByDesc())
                {
                    return null;
                }

                SituacionFamiliar situacionFamiliar = this.objectDataBaseToObject(situacionFamiliarDataBase);

                return situacionFamiliar;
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
	
        //comprueba si un SituacionFamiliar es valido
        public bool isValidSituacionFamiliar(SituacionFamiliar situacionFamiliar)
        {
            return situacionFamiliar.IsValid();
        }

        //actualiza un SituacionFamiliar de la BD
        public void updateSituacionFamiliar(SituacionFamiliar situacionFamiliar)
        {
            //si SituacionFamiliar es valido
            if (this.isValidSituacionFamiliar(situacionFamiliar))
            {
                // When IsValid fails nothing is written and no error is raised, so the caller must
                // check validity itself. PersistenceState becomes OLD_CLEAN only after the commit.
                // After a failure the object keeps its old state and is processed again by a later
                // save.
                try
                {
                    //comienza la transacci??
                    this.getInstance().beginTransaction();

                    //convierte el objeto SituacionFamiliar al objeto SituacionFamiliarDataBase
                    Net07ComboSitFamiliarDataBase situacionFamiliarDataBase = this.objectToObjectDataBase(situacionFamiliar);
                    
                    //actualiza la BD
                    situacionFamiliarDataBase.update();
                    
                    //efectua la transacci??
                    this.getInstance().commitTransaction();
                    
                    //actualiza la propiedad persistent
                    situacionFamiliar.PersistenceState = PersistenceStateEnum.OLD_CLEAN;
                }
                catch (PersistenceException ex)
                {
                    //deshace la transacci??
                    this.getInstance().rollbackTransaction();
                    
                    throw new OrathorException(ex.Message, ex);
                }
                catch (Exception ex)
                {
                    //deshace la transacci??
                    this.getInstance().rollbackTransaction();

                   throw new OrathorException(ex.Message, ex);
                }
            }
       }

        //escribe un SituacionFamiliar en la BD
        public void writeSituacionFamiliar(SituacionFamiliar situacionFamiliar)
        {
            //si SituacionFamiliar es valido
            if (this.isValidSituacionFamiliar(situacionFamiliar))
            {
                try
                {
                    //comienza la transacci??
                    this.getInstance().beginTransaction();

                    //convierte el objeto SituacionFamiliar al objeto SituacionFamiliarDataBase
                    Net07ComboSitFamiliarDataBase situacionFamiliarDataBase = this.objectToObjectDataBase(situacionFamiliar);
                    
                    //escribe el objeto en la BD
                    situacionFamiliarDataBase.write();
                    
                    //efectua la transacci??
                    this.getInstance().commitTransaction();
                    
                    //actualiza la propiedad persistent
                    situacionFamiliar.PersistenceState = PersistenceStateEnum.OLD_CLEAN;
                }
                catch (PersistenceException ex)
                {
                    //deshace la transacci??
                    this.getInstance().rollbackTransaction();
                    
                    // PropagateToUI decides whether the caller is told to show the error
                    // (PROPAGATE) or may retry (RETRY). In the first case the message is also
                    // attached to the Codigo property of the object, so a duplicate or rejected
                    // code shows up on that field.
                    ActionOnCatch action = (ex.PropagateToUI ? ActionOnCatch.PROPAGATE : ActionOnCatch.RETRY);

                    //si el id del error es uno de la propiedad c??gigo
                    if (ex.PropagateToUI)
                    {
                        situacionFamiliar.AddExternalError("Codigo", ex.Message);
                    }

                    throw new OrathorException(ex.Message, ex, action);
                }
                catch (Exception ex)
                {
                    //deshace la transacci??
                    this.getInstance().rollbackTransaction();

                   throw new OrathorException(ex.Message, ex);
                }                
            }
        }

        //escribe un SituacionFamiliar en la BD
        public void writeSituacionFamiliarBCtl(SituacionFamiliar situacionFamiliar)
        {
            //si SituacionFamiliar es valido
            if (this.isValidSituacionFamiliar(situacionFamiliar))
            {
                try
                {
                    //comienza la transacci??
                    this.getInstance().beginTransaction();

                    //convierte el objeto SituacionFamiliar al objeto SituacionFamiliarDataBase
                    Net07ComboSitFamiliarDataBase situacionFamiliarDataBase = this.objectToObjectDataBase(situacionFamiliar);
                    
                    //escribe el objeto en la BD
                    situacionFamiliarDataBase.writeBCtl();
                    
                    //efectua la transacci??
                    this.getInstance().commitTransaction();
                    
                    //actualiza la propiedad persistent
                    situacionFamiliar.PersistenceState = PersistenceStateEnum.OLD_CLEAN;
                }
                catch (PersistenceException ex)
                {
                    //deshace la transacci??
                    this.getInstance().rollbackTransaction();
                    
                    // Same error handling as writeSituacionFamiliar, but the insert goes through
                    // writeBCtl. This is the path SaveSituacionFamiliar uses for NEW_CLEAN
                    // records.
                    ActionOnCatch action = (ex.PropagateToUI ? ActionOnCatch.PROPAGATE : ActionOnCatch.RETRY);

                    //si el id del error es uno de la propiedad c??gigo
                    if (ex.PropagateToUI)
                    {
                        situacionFamiliar.AddExternalError("Codigo", ex.Message);
                    }

                    throw new OrathorException(ex.Message, ex, action);
                }
                catch (Exception ex)
                {
                    //deshace la transacci??
                    this.getInstance().rollbackTransaction();

                   throw new OrathorException(ex.Message, ex);
                }                
            }
        }


        //borra un SituacionFamiliar de la BD a partir del c??digo
        public void deleteSituacionFamiliar(int codigo)
        {
            try
            {
                //comienza la transacci??
                this.getInstance().beginTransaction();

                // The record object carries only the code, which is all delete needs to find the
                // row.
                Net07ComboSitFamiliarDataBase situacionFamiliarDataBase = new Net07ComboSitFamiliarDataBase(dataBaseAccess);
                
                situacionFamiliarDataBase.setCODIGO(codigo);
                
                situacionFamiliarDataBase.delete();
                
                //efectua la transacci??
                this.getInstance().commitTransaction();
            }
            catch (PersistenceException ex)
            {
                //deshace la transacci??
                this.getInstance().rollbackTransaction();
 
                // Only PersistenceException carries PropagateToUI. Any other failure is wrapped
                // with the default action.
                ActionOnCatch action = (ex.PropagateToUI ? ActionOnCatch.PROPAGATE : ActionOnCatch.RETRY);

                throw new OrathorException(ex.Message, ex, action);
            }
            catch (Exception ex)
            {
                //deshace la transacci??
                this.getInstance().rollbackTransaction();

               throw new OrathorException(ex.Message, ex);
            }
        }

        //borra un SituacionFamiliar de la BD
        public void deleteSituacionFamiliar(SituacionFamiliar situacionFamiliar)
        {
            // setDeleted is reached only after the delete has committed. On failure the object's
            // state is left as it was.
            try
            {
                //borra SituacionFamiliar
                this.deleteSituacionFamiliar(situacionFamiliar.Codigo);

                //actualiza la propiedad persistent
                situacionFamiliar.setDeleted();
            }
            catch (OrathorException ex)
            {
                // The code-only overload cannot attach errors to an object, so this overload adds
                // the PROPAGATE message to the Codigo property before rethrowing.
                if (ex.Action == ActionOnCatch.PROPAGATE)
                {
                    situacionFamiliar.AddExternalError("Codigo", ex.Message);
                }

                throw ex;
            }
        }


        //bloquea un SituacionFamiliar de la BD
        public LockingResult lockSituacionFamiliar(SituacionFamiliar situacionFamiliar, bool bUpdate)
        {
            LockingResult result = LockingResult.BLOCK_PERMANENT;

            try
            {
                // On success the transaction is neither committed nor rolled back, so the row lock
                // stays held until the caller ends the transaction. Every failure path rolls back
                // and releases it.
                this.getInstance().beginTransaction();

                //convierte el objeto SituacionFamiliar al objeto SituacionFamiliarDataBase
                Net07ComboSitFamiliarDataBase situacionFamiliarDataBase = this.objectToObjectDataBase(situacionFamiliar);

                //bloquea el objeto de la BD
                if (!situacionFamiliarDataBase.Lock())
                {
                    //operacion el transacci??
                    this.getInstance().rollbackTransaction();

                    //iguala el resultado del bloqueo a TEMPORARY o NOT_EXISTS en funci??n de si existe en la base de datos
                    if (!this.existsSituacionFamiliar(situacionFamiliar.Codigo))
                    {
                        // The transaction is already rolled back when the existence check runs. A
                        // refused lock on a code that is no longer in the table gives NOT_EXISTS.
                        // If the row is still there, the result is BLOCK_TEMPORARY.
                        result = LockingResult.NOT_EXISTS;
                    }
                    else
                    {
                        result = LockingResult.BLOCK_TEMPORARY;
                    }
                }
                else
                {
                    //iguala el resultado del bloqueo a OK
                    result = LockingResult.OK;
                }
            }
            catch (PersistenceException ex)
            {
                //operacion el transacci??
                this.getInstance().rollbackTransaction();

                throw new OrathorException(ex.Message, ex);
            }
            catch (OrathorException ex)
            {
                //operacion el transacci??
                this.getInstance().rollbackTransaction();

                // ORA-00054 is Oracle's "resource busy" error for a lock taken with NOWAIT. Such
                // an error is reported as BLOCK_TEMPORARY instead of being thrown.
                // existsSituacionFamiliar wraps all its failures in OrathorException, so errors
                // from the existence check also end up in this branch. Any other message is
                // rethrown wrapped.
                if (!ex.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(ex.Message, ex);
                }

                result = LockingResult.BLOCK_TEMPORARY;
            }
            catch (Exception ex)
            {
                //operacion el transacci??
                this.getInstance().rollbackTransaction();

                throw new OrathorException(ex.Message, ex);
            }

            return result;
        }

        //lee una serie de objetos SituacionFamiliar ordenados por c??gigo
        public BusinessContainer<SituacionFamiliar> readSituacionFamiliar(string searchText, int rows)
        {
            try
            {
                Net07ComboSitFamiliarDataBaseContainer situacionFamiliarDataBaseContainer = new Net07ComboSitFamiliarDataBaseContainer(dataBaseAccess);
                
                // rows is passed through as the row limit for the description search.
                situacionFamiliarDataBaseContainer.readByDesc(searchText, rows);
                
                BusinessContainer<SituacionFamiliar> situacionFamiliarContainer = new BusinessContainer<SituacionFamiliar>();
                
                foreach (Net07ComboSitFamiliarDataBase situacionFamiliarDataBase in situacionFamiliarDataBaseContainer)
                {
                    situacionFamiliarContainer.Add(this.objectDataBaseToObject(situacionFamiliarDataBase));
                }

                return situacionFamiliarContainer;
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

        //obtiene una matriz de matrices de string donde cada elemento tiene el
        //siguiente formato [clave1, clave2, .., claven]. Cada matriz de claves repersenta
        //un registro en la BD
        public string[][] getKeysSituacionFamiliar()
        {
            try
            {
                Net07ComboSitFamiliarDataBaseContainer situacionFamiliarDataBaseContainer = new Net07ComboSitFamiliarDataBaseContainer(dataBaseAccess);

                situacionFamiliarDataBaseContainer.readByDesc(string.Empty, 0);

                // The array is sized from Count before enumeration, so Count must match the number
                // of records the container yields.
                string[][] keys = new string[situacionFamiliarDataBaseContainer.Count][];

                int i = 0;

                foreach (Net07ComboSitFamiliarDataBase situacionFamiliarDataBase in situacionFamiliarDataBaseContainer)
                {
                    // The table has a single key column, so each entry is a one-element array
                    // holding the code as text. For example, code 3 gives ["3"].
                    string[] k = new string[1];
                    k[0] = situacionFamiliarDataBase.getCODIGO().ToString();

                    keys[i] = k;

                    i++;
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

        //lee un SituacionFamiliarDataBase de la BD y lo convierte a un SituacionFamiliar
        private SituacionFamiliar objectDataBaseToObject(Net07ComboSitFamiliarDataBase net07ComboSitFamiliarDataBase)
        {
            // Records read from the database are marked OLD_CLEAN, so passing them back to
            // SaveSituacionFamiliar unchanged writes nothing.
            SituacionFamiliar situacionFamiliar = new SituacionFamiliar();

            situacionFamiliar.Codigo = net07ComboSitFamiliarDataBase.getCODIGO();
            situacionFamiliar.Descripcion = net07ComboSitFamiliarDataBase.getDESCRIPCION();
            
            //actualiza la propiedad persistent
            situacionFamiliar.PersistenceState = PersistenceStateEnum.OLD_CLEAN;

            return situacionFamiliar;
        }

        //convierte un objeto SituacionFamiliar en un objeto de base de datos SituacionFamiliarDataBase
        private Net07ComboSitFamiliarDataBase objectToObjectDataBase(SituacionFamiliar situacionFamiliar)
        {
            Net07ComboSitFamiliarDataBase net07ComboSitFamiliarDataBase = new Net07ComboSitFamiliarDataBase(dataBaseAccess);

            // Only Codigo and Descripcion are copied. The database object gets no persistence
            // state of its own.
            net07ComboSitFamiliarDataBase.setCODIGO(situacionFamiliar.Codigo);
            net07ComboSitFamiliarDataBase.setDESCRIPCION(situacionFamiliar.Descripcion);

            return net07ComboSitFamiliarDataBase;
        }

        //obtiene el contador de una serie de objetos SituacionFamiliar
        public int countSituacionFamiliar(string searchText)
        {
            try
            {
                 // The count is taken on a single record object rather than on a container, using
                 // the same searchText filter as the list reads.
                 Net07ComboSitFamiliarDataBase situacionFamiliarDataBase = new Net07ComboSitFamiliarDataBase(dataBaseAccess);
                
                 return situacionFamiliarDataBase.count(searchText);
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
	
        //lee una serie de objetos SituacionFamiliar order by parametro a partir de dos registro empezando desde begin y terminando en end
        public BusinessContainer<SituacionFamiliar> readSituacionFamiliarPagination(string searchText, int begin, int end)
        {
            try
            {
                 Net07ComboSitFamiliarDataBaseContainer situacionFamiliarDataBaseContainer = new Net07ComboSitFamiliarDataBaseContainer(dataBaseAccess);
                
                 // begin and end are passed through unchanged. Their meaning and whether they are
                 // inclusive are set by readPagination.
                 situacionFamiliarDataBaseContainer.readPagination(searchText, begin, end);
                
                 BusinessContainer<SituacionFamiliar> situacionFamiliarContainer = new BusinessContainer<SituacionFamiliar>();
                
                foreach (Net07ComboSitFamiliarDataBase situacionFamiliarDataBase in situacionFamiliarDataBaseContainer)
                {
                    situacionFamiliarContainer.Add(this.objectDataBaseToObject(situacionFamiliarDataBase));
                }

                return situacionFamiliarContainer;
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


        //guarda una serie de SituacionFamiliar
        public void SaveSituacionFamiliar(BusinessContainer<SituacionFamiliar> situacionFamiliar)
        {
            foreach (SituacionFamiliar sitFamiliar in situacionFamiliar)
            {
                // Each record runs in its own transaction, so an exception stops the loop and
                // leaves earlier records committed. DELETED and NEW_DELETED both delete, NEW_DIRTY
                // updates and NEW_CLEAN inserts through writeBCtl. Records in any other state,
                // including OLD_CLEAN, are skipped.
                switch (sitFamiliar.PersistenceState)
                {
                    //si ha sido borrado
                    case (PersistenceStateEnum.DELETED):
                    {
                        deleteSituacionFamiliar(sitFamiliar);

                        break;
                    }

                    //si es nuevo y borrado
                    case (PersistenceStateEnum.NEW_DELETED):
                    {
                        deleteSituacionFamiliar(sitFamiliar);

                        break;
                    }

                    //si ha sido modificado
                    case (PersistenceStateEnum.NEW_DIRTY):
                    {
                        updateSituacionFamiliar(sitFamiliar);

                        break;
                    }

                    //si es nuevo y no modificado
                    case (PersistenceStateEnum.NEW_CLEAN):
                    {
                        writeSituacionFamiliarBCtl(sitFamiliar);

                        break;
                    }
                }
            }
        }	
    }
}
