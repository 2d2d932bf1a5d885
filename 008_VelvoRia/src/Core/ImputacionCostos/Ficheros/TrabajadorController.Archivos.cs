/*
 * Moves employee phone records and employee file records between business objects
 * (TelefonoTrabajador, ArchivoTrabajador) and their Net07 database row objects, and runs reads,
 * writes, updates, deletes and row locks on them. Each operation builds a new row object on the
 * shared dataBaseAccess, fills its key or all its columns through objectToObjectDataBase and calls
 * the persistence method; reads convert rows back through objectDataBaseToObject, which marks the
 * results as persisted. Public file methods begin, commit or roll back a transaction on
 * getInstance(), while the Internal methods never touch transactions and so run inside whatever
 * transaction the caller has open. Errors leave as OrathorException, some carrying whether the
 * message is meant for the user interface, and the lock methods leave their transaction open when
 * the lock succeeds.
 */
namespace VelvoRia.Core.ImputacionCostos.Ficheros {
using System;
using System.Collections;
using System.Collections.Generic;
using VelvoRia.Core;
using VelvoRia.Persistence.ImputacionCostos.Ficheros;
using VelvoRia.Utils.Enums;
using VelvoRia.Core.Util;
using VelvoRia.Persistence;
using VelvoRia.Utils;
using VelvoRia.Core.ImputacionCostos.Empleados.Telefonos;





internal partial class TrabajadorController: BaseController
{
    
		// TELEFONOS TRABAJADOR
    private void writeTelefonoTrabajadorInternal(TelefonoTrabajador telefonoTrabajador)
    {
        // Writes one phone row with no transaction of its own; persistence errors and any other
        // exception are both rewrapped as OrathorException, so callers only ever see that type.
        try 
        {
            // When validation fails the method returns normally and nothing is written.
            if (isValidTelefonoTrabajador(telefonoTrabajador)) {
                // The new row object carries the employee code, phone type and phone number copied
                // from the business object.
                Net07TrabajadorTelefonosDataBase net07TrabajadorTelefonosDataBase = objectToObjectDataBase(telefonoTrabajador);
                net07TrabajadorTelefonosDataBase.write();

            }

        } 
        catch (PersistenceException pe) 
        {
            // The persistence message and the original exception are kept as the inner exception;
            // no ActionOnCatch is passed here, unlike the delete path.
            throw new OrathorException(pe.Message, pe );
        }
        catch(Exception e)
        {
            throw new OrathorException(e.Message, e);
        }
    }

    /// <summary>
    /// Updates the phone row keyed by the object's employee code and type, without validation and
    /// inside whatever transaction the caller has open.
    /// </summary>
    private void updateTelefonoTrabajadorInternal(TelefonoTrabajador telefonoTrabajador)
    {
        try 
        {
            Net07TrabajadorTelefonosDataBase net07TrabajadorTelefonosDataBase = 
					objectToObjectDataBase(telefonoTrabajador);
            net07TrabajadorTelefonosDataBase.update();
        } 
        catch (PersistenceException pe) 
        {
            throw new OrathorException(pe.Message, pe );
        }
        catch(Exception e)
        {
            throw new OrathorException(e.Message, e);
        }
    }

    /// <summary>
    /// Deletes the phone row identified only by employee code and phone type; no other column is
    /// set before delete().
    /// </summary>
    private void deleteTelefonoTrabajadorInternal(int codTrabajador, int tipo)
    {
        try 
        {
            Net07TrabajadorTelefonosDataBase net07TrabajadorTelefonosDataBase = new Net07TrabajadorTelefonosDataBase(dataBaseAccess);
            net07TrabajadorTelefonosDataBase.setTraOrden(codTrabajador);
            net07TrabajadorTelefonosDataBase.setTraTelTip(tipo);
            net07TrabajadorTelefonosDataBase.delete();
        } 
        catch (PersistenceException pe) 
        {
            // The persistence layer's PropagateToUI flag decides whether the wrapped exception is
            // marked for showing to the user or for local handling.
            ActionOnCatch actionOnCatch = pe.PropagateToUI ? ActionOnCatch.PROPAGATE_TO_UI : ActionOnCatch.HANDLE_LOCALLY;
            throw new OrathorException(pe.Message, pe, actionOnCatch);
        }
        catch(Exception e)
        {
            throw new OrathorException(e.Message, e);
        }
    }

    /// <summary>
    /// Tries to lock the phone row and reports OK, ALREADY_LOCKED or ALREADY_DELETED; on success
    /// the transaction begun here stays open and keeps holding the lock until the caller ends it.
    /// </summary>
    public LockingResult lockTelefonoTrabajador(TelefonoTrabajador telefonoTrabajador, bool bUpdate)
    {
        // EXCEPTION is only the starting value: every path below either overwrites it or throws,
        // so this method never returns it.
        LockingResult lockingResult = LockingResult.EXCEPTION;

        try 
        {
            // The transaction is begun before Lock() so that the row lock belongs to it.
            getInstance().beginTransaction();
            Net07TrabajadorTelefonosDataBase net07TrabajadorTelefonosDataBase = objectToObjectDataBase(telefonoTrabajador);
            bool pudoBloquearse = net07TrabajadorTelefonosDataBase.Lock();
            
            // A failed lock is rolled back first so this instance holds nothing, then an existence
            // check separates a row removed meanwhile (ALREADY_DELETED) from one held by another
            // session (ALREADY_LOCKED).
            if (!pudoBloquearse) {
                getInstance().rollbackTransaction();
                bool existeEntidad = existsTelefonoTrabajador(telefonoTrabajador.CodTrabajador, telefonoTrabajador.Tipo);
                if (!existeEntidad) {
                    lockingResult = LockingResult.ALREADY_DELETED;
                } else {
                    lockingResult = LockingResult.ALREADY_LOCKED;
                }
            } else {
                lockingResult = LockingResult.OK;
            }
        } 
        catch (PersistenceException pe) 
        {
            // Rolling back before rethrowing ends the transaction begun above, so no lock is left
            // behind.
            getInstance().rollbackTransaction();
            throw new OrathorException(pe.Message, pe);
        }
        catch(OrathorException oe)
        {
            getInstance().rollbackTransaction();
            // A message containing the Oracle resource-busy code ORA-00054 is turned into
            // ALREADY_LOCKED instead of an error; any other OrathorException is wrapped again and
            // thrown.
            if (!oe.Message.Contains("ORA-00054")) {
                throw new OrathorException(oe.Message, oe);
            }
            lockingResult = LockingResult.ALREADY_LOCKED;
        }
        catch(Exception e)
        {
            getInstance().rollbackTransaction();
            throw new OrathorException(e.Message, e);
        }

        return lockingResult;
    }

    /// <summary>
    /// Searches phone rows by description, passing searchText and the rows limit to readByDesc
    /// unchanged, and returns the matches in the order the container enumerates them; no match
    /// gives an empty container, not null.
    /// </summary>
    public BusinessContainer<TelefonoTrabajador> readTelefonoTrabajador(String searchText, int rows)
    {
        try 
        {
			Net07TrabajadorTelefonosDataBaseContainer net07TrabajadorTelefonosDataBaseContainer = new Net07TrabajadorTelefonosDataBaseContainer(dataBaseAccess);

            net07TrabajadorTelefonosDataBaseContainer.readByDesc(searchText, rows);

            BusinessContainer<TelefonoTrabajador> businessContainer = new BusinessContainer<TelefonoTrabajador>();

            IEnumerator enumerator = net07TrabajadorTelefonosDataBaseContainer.GetEnumerator();

            while (enumerator.MoveNext())
            { 
                // Don`t use the using statement because this give a runtime error on the execution plan binding.
                Net07TrabajadorTelefonosDataBase net07TrabajadorTelefonosDataBaseItem = (Net07TrabajadorTelefonosDataBase)enumerator.Current;
                // Each row is converted through objectDataBaseToObject, so every returned item is
                // marked persisted.
                businessContainer.Add(objectDataBaseToObject(net07TrabajadorTelefonosDataBaseItem));
            }


            return businessContainer; 
        } 
        catch (PersistenceException pe) 
        {
            throw new OrathorException(pe.Message, pe );
        }
        catch(Exception e)
        {
            throw new OrathorException(e.Message, e);
        }
    }





	/// <summary>
	/// Copies the three phone columns into a new business object and marks it persisted, the same
	/// state the public write and update methods set after a commit.
	/// </summary>
	private TelefonoTrabajador objectDataBaseToObject(Net07TrabajadorTelefonosDataBase net07TrabajadorTelefonosDataBase) {
		TelefonoTrabajador telefonoTrabajador = new TelefonoTrabajador();

		
    telefonoTrabajador.CodTrabajador = net07TrabajadorTelefonosDataBase.getTraOrden();
    telefonoTrabajador.Tipo = net07TrabajadorTelefonosDataBase.getTraTelTip();
    telefonoTrabajador.NroTelefono = net07TrabajadorTelefonosDataBase.getTraTelNro();

				
        telefonoTrabajador.PersistenceState = PersistenceStateEnum.persisted;
    

		return telefonoTrabajador;
	}

    /// <summary>
    /// A new row object is built on every call, so nothing is shared between operations; only the
    /// three phone fields are set.
    /// </summary>
    private Net07TrabajadorTelefonosDataBase objectToObjectDataBase(TelefonoTrabajador telefonoTrabajador)
    {
        Net07TrabajadorTelefonosDataBase net07TrabajadorTelefonosDataBase = new Net07TrabajadorTelefonosDataBase(dataBaseAccess);

        
			net07TrabajadorTelefonosDataBase.setTraOrden(telefonoTrabajador.CodTrabajador);
			net07TrabajadorTelefonosDataBase.setTraTelTip(telefonoTrabajador.Tipo);
			net07TrabajadorTelefonosDataBase.setTraTelNro(telefonoTrabajador.NroTelefono);

        

		return net07TrabajadorTelefonosDataBase;
    }

    /// <summary>
    /// Returns the value the phone container computes for the employee, with every failure
    /// rewrapped as OrathorException.
    /// </summary>
    public int getTelefonoTrabajadorSec(Int32 codTrabajador)
    {
        try 
        {
			Net07TrabajadorTelefonosDataBaseContainer net07TrabajadorTelefonosDataBaseContainer = new Net07TrabajadorTelefonosDataBaseContainer(dataBaseAccess);

            return net07TrabajadorTelefonosDataBaseContainer.getTelefonoTrabajadorSec(codTrabajador);
        } 
        catch (PersistenceException pe) 
        {
            throw new OrathorException(pe.Message, pe );
        }
        catch(Exception e)
        {
            throw new OrathorException(e.Message, e);
        }
    }

	#region Archivos del Trabajador

	/// <summary>
    /// Retrieve an empty archivoTrabajador object.
    /// </summary>
    /// <returns>Object ArchivoTrabajador.</returns>
    public ArchivoTrabajador createArchivoTrabajador() {
    
        return new ArchivoTrabajador();
    }

    /// <summary>
    /// Check whether an ArchivoTrabajador exists on database.
    /// </summary>
    /// <param name="nroOrden">Trabajador Number</param>
    /// <param name="codArchivo">Archivo's Code</param>
    /// <returns>true => exists; false => not exists.</returns>
    /// <exception cref="OrathorException">Fail checking object.</exception>
    public bool existsArchivoTrabajador(Int32 nroOrden, Int64 codArchivo) {
    
        // The existence check uses only the composite key of employee order number and file
        // number.
        try {
    
            Net07TrabajadorArchivosDataBase net07TrabajadorArchivos = new Net07TrabajadorArchivosDataBase(dataBaseAccess);
            net07TrabajadorArchivos.setTRAORDEN(nroOrden);
            net07TrabajadorArchivos.setTRAARCHNRO(codArchivo);
    
            return net07TrabajadorArchivos.exists();
    
        } catch (PersistenceException pe) {
            throw new OrathorException(pe.Message, pe);
        } catch(Exception e) {
            throw new OrathorException(e.Message, e);
        }
    }

    /// <summary>
    /// Read a indicated object archivoTrabajador.
    /// </summary>
    /// <param name="nroOrden">Trabajador Number.</param>
    /// <param name="codArchivo">Archivo's Code</param>
    /// <returns>Object ArchivoTrabajador.</returns>
    public ArchivoTrabajador readArchivoTrabajador(Int32 nroOrden, Int64 codArchivo) {
    
        try 
        {
            Net07TrabajadorArchivosDataBase net07TrabajadorArchivos = new Net07TrabajadorArchivosDataBase(dataBaseAccess);
            net07TrabajadorArchivos.setTRAORDEN(nroOrden);
            net07TrabajadorArchivos.setTRAARCHNRO(codArchivo);
            
            
            
            // A false read() means no row for that key and is reported as null rather than as an
            // exception, so callers must check for null.
            if (!net07TrabajadorArchivos.read()) {
                return null;
            }
    
            ArchivoTrabajador archivoTrabajador = objectDataBaseToObject(net07TrabajadorArchivos);
            return archivoTrabajador;
            
        } catch (PersistenceException pe) {
            throw new OrathorException(pe.Message, pe);
        } catch(Exception e) {
            throw new OrathorException(e.Message, e);
        }
    }

    /// <summary>
    /// Validity is decided entirely by the business object's own IsValid rule.
    /// </summary>
    private bool isValidArchivoTrabajador(ArchivoTrabajador trabajadorArchivos)
    {
        return trabajadorArchivos.IsValid();
    }

    /// <summary>
    /// Updates one file row in its own transaction; when IsValid is false the if skips the whole
    /// try, so the call returns without touching the database or the PersistenceState.
    /// </summary>
    public void updateArchivoTrabajador(ArchivoTrabajador trabajadorArchivos) {
        if (isValidArchivoTrabajador(trabajadorArchivos))
            try {
            
                getInstance().beginTransaction();
            
                Net07TrabajadorArchivosDataBase net07TrabajadorArchivosDataBase = objectToObjectDataBase(trabajadorArchivos);
                net07TrabajadorArchivosDataBase.update();
            
                // The commit comes before the state change, so the object is marked persisted only
                // after the commit returned; a commit failure goes to the catch and is rolled
                // back.
                getInstance().commitTransaction();
            
                trabajadorArchivos.PersistenceState = PersistenceStateEnum.persisted;
            
            } catch (PersistenceException pe) {
                // Rolling back before the throw ends the transaction begun above, so it never
                // stays open after a failure.
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            } catch(Exception e) {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
    }

    /// <summary>
    /// Same flow as updateArchivoTrabajador, except that the row is saved through updateBCtl
    /// instead of update.
    /// </summary>
    public void updateArchivoTrabajadorBCtl(ArchivoTrabajador trabajadorArchivos) {
        if (isValidArchivoTrabajador(trabajadorArchivos))
            try {
            
                getInstance().beginTransaction();
            
                Net07TrabajadorArchivosDataBase net07TrabajadorArchivosDataBase = objectToObjectDataBase(trabajadorArchivos);
                net07TrabajadorArchivosDataBase.updateBCtl();
            
                getInstance().commitTransaction();
            
                trabajadorArchivos.PersistenceState = PersistenceStateEnum.persisted;
            
            } catch (PersistenceException pe) {
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            } catch(Exception e) {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
    }

    /// <summary>
    /// Inserts one file row in its own transaction and takes CodArchivo as given, unlike
    /// writeTrabajadorArchivosInternal, which first assigns it from getArchivoTrabajadorSec.
    /// </summary>
    public void writeArchivoTrabajador(ArchivoTrabajador trabajadorArchivos) {
        if (isValidArchivoTrabajador(trabajadorArchivos))
            try {
            
                getInstance().beginTransaction();
            
                Net07TrabajadorArchivosDataBase net07TrabajadorArchivosDataBase = objectToObjectDataBase(trabajadorArchivos);
                net07TrabajadorArchivosDataBase.write();
            
                getInstance().commitTransaction();
            
                trabajadorArchivos.PersistenceState = PersistenceStateEnum.persisted;
            
            } catch (PersistenceException pe) {
                getInstance().rollbackTransaction();
                
                // When the persistence layer flags the message for the user, it is also attached
                // to the business object as an external error under the CodTrabajador key, so the
                // error travels with the object as well as in the thrown exception.
                ActionOnCatch actionOnCatch = pe.PropagateToUI ? ActionOnCatch.PROPAGATE_TO_UI : ActionOnCatch.HANDLE_LOCALLY;
                if (pe.PropagateToUI) {
                    trabajadorArchivos.AddExternalError("CodTrabajador", pe.Message);
                }
                throw new OrathorException(pe.Message, pe, actionOnCatch);
            } catch(Exception e) {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
    }

    /// <summary>
    /// Same as writeArchivoTrabajador but persists through writeBCtl; the error handling, including
    /// the CodTrabajador external error, is identical.
    /// </summary>
    public void writeArchivoTrabajadorBCtl(ArchivoTrabajador trabajadorArchivos) {
        if (isValidArchivoTrabajador(trabajadorArchivos))
            try {
            
                getInstance().beginTransaction();
            
                Net07TrabajadorArchivosDataBase net07TrabajadorArchivosDataBase = objectToObjectDataBase(trabajadorArchivos);
                net07TrabajadorArchivosDataBase.writeBCtl();
            
                getInstance().commitTransaction();
            
                trabajadorArchivos.PersistenceState = PersistenceStateEnum.persisted;
            
            } catch (PersistenceException pe) {
                getInstance().rollbackTransaction();
                
                ActionOnCatch actionOnCatch = pe.PropagateToUI ? ActionOnCatch.PROPAGATE_TO_UI : ActionOnCatch.HANDLE_LOCALLY;
                if (pe.PropagateToUI) {
                    trabajadorArchivos.AddExternalError("CodTrabajador", pe.Message);
                }
                throw new OrathorException(pe.Message, pe, actionOnCatch);
            } catch(Exception e) {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
    }

    /// <summary>
    /// Delete a object from database.
    /// </summary>
    /// <param name="nroOrden">Trabajador Number.</param>
    /// <param name="codArchivo">Archivo's Code.</param>
    public void deleteArchivoTrabajador(Int32 nroOrden, Int64 codArchivo) {
        // Deletes by the composite key in its own transaction; on a persistence error the rollback
        // runs first and the PropagateToUI choice is kept in the exception, which the object-based
        // overload reads.
        try 
        {        
        
            getInstance().beginTransaction();

            Net07TrabajadorArchivosDataBase net07TrabajadorArchivos = new Net07TrabajadorArchivosDataBase(dataBaseAccess);
            net07TrabajadorArchivos.setTRAORDEN(nroOrden);
            net07TrabajadorArchivos.setTRAARCHNRO(codArchivo);
            net07TrabajadorArchivos.delete();

            getInstance().commitTransaction();
            
        } catch (PersistenceException pe) {
            getInstance().rollbackTransaction();
            ActionOnCatch actionOnCatch = pe.PropagateToUI ? ActionOnCatch.PROPAGATE_TO_UI : ActionOnCatch.HANDLE_LOCALLY;
            throw new OrathorException(pe.Message, pe, actionOnCatch);
        } catch(Exception e) {
            getInstance().rollbackTransaction();
            throw new OrathorException(e.Message, e);
        }
    }

    /// <summary>
    /// Deletes by the object's key and marks the object deleted only after the delete returned;
    /// when it throws, the object keeps its previous state.
    /// </summary>
    public void deleteArchivoTrabajador(ArchivoTrabajador trabajadorArchivos)
    {
        try
        {
            deleteArchivoTrabajador(trabajadorArchivos.CodTrabajador, trabajadorArchivos.CodArchivo);
            trabajadorArchivos.setDeleted();
        }
        catch (OrathorException oe)
        {
            // Only errors marked PROPAGATE_TO_UI are copied onto the object as an external error;
            // the exception is rethrown either way.
            if (oe.Action == ActionOnCatch.PROPAGATE_TO_UI)
            {
                trabajadorArchivos.AddExternalError("CodTrabajador", oe.Message);
            }

            throw oe;
        }
    }

    /// <summary>
    /// Inserts a file row with no transaction of its own, first overwriting CodArchivo with the
    /// number getArchivoTrabajadorSec returns for that employee.
    /// </summary>
    public void writeTrabajadorArchivosInternal(ArchivoTrabajador trabajadorArchivos) {
        try {

			// This assignment runs before validation, so the object keeps the new code even when
			// validation fails and nothing is written; for example, if the sequence returns 7 for
			// employee 12, the row is written with key (12, 7).
			trabajadorArchivos.CodArchivo= getArchivoTrabajadorSec(trabajadorArchivos.CodTrabajador);
            if (isValidArchivoTrabajador(trabajadorArchivos)) {
                Net07TrabajadorArchivosDataBase net07TrabajadorArchivosDataBase = objectToObjectDataBase(trabajadorArchivos);
                net07TrabajadorArchivosDataBase.write();

            }

        } catch (PersistenceException pe) {
            throw new OrathorException(pe.Message, pe);
        } catch(Exception e) {
            throw new OrathorException(e.Message, e);
        }
    }

    /// <summary>
    /// Updates without validation or a transaction of its own, so it is covered by the caller's
    /// transaction if there is one.
    /// </summary>
    public void updateTrabajadorArchivosInternal(ArchivoTrabajador trabajadorArchivos) {
        try {
        
            Net07TrabajadorArchivosDataBase net07TrabajadorArchivosDataBase = 
                    objectToObjectDataBase(trabajadorArchivos);
            net07TrabajadorArchivosDataBase.update();
        } catch (PersistenceException pe) {
            throw new OrathorException(pe.Message, pe);
        } catch(Exception e) {
            throw new OrathorException(e.Message, e);
        }
    }

    /// <summary>
    /// Deletes by key with no transaction of its own; the PropagateToUI choice is kept in the
    /// exception as in deleteArchivoTrabajador, but nothing is rolled back here.
    /// </summary>
    public void deleteTrabajadorArchivosInternal(Int32 nroOrden, Int64 codArchivo) {
        try {
        
            Net07TrabajadorArchivosDataBase net07TrabajadorArchivos = new Net07TrabajadorArchivosDataBase(dataBaseAccess);
            net07TrabajadorArchivos.setTRAORDEN(nroOrden);
            net07TrabajadorArchivos.setTRAARCHNRO(codArchivo);
            net07TrabajadorArchivos.delete();

        } catch (PersistenceException pe) {
            ActionOnCatch actionOnCatch = pe.PropagateToUI ? ActionOnCatch.PROPAGATE_TO_UI : ActionOnCatch.HANDLE_LOCALLY;
            
            throw new OrathorException(pe.Message, pe, actionOnCatch);
        } catch(Exception e) {
            throw new OrathorException(e.Message, e);
        }
    }

	/// <summary>
    /// Create a lock for the indicated object on archivoTrabajador table.
    /// </summary>
    /// <param name="trabajadorArchivos">An object to lock.</param>
    /// <param name="bUpdate">Could be on update mode or on read mode</param>
    /// <returns>(ENUM) LockingResult Ok, Already Lock or Already Deleted.</returns>
    /// <exception cref="OrathorException">Fail lock object.</exception>
    public LockingResult lockArchivoTrabajador(ArchivoTrabajador trabajadorArchivos, Boolean bUpdate) {
    
        // As in lockTelefonoTrabajador, EXCEPTION is never returned, because every path overwrites
        // it or throws.
        LockingResult lockingResult = LockingResult.EXCEPTION;
        
        try 
        {
            // When Lock() succeeds this transaction is left open, so the row stays locked until
            // the caller commits or rolls back.
            getInstance().beginTransaction();
        
            Net07TrabajadorArchivosDataBase net07TrabajadorArchivosDataBase = objectToObjectDataBase(trabajadorArchivos);
            Boolean pudoBloquearse = net07TrabajadorArchivosDataBase.Lock();
            
            if (!pudoBloquearse) {
                //Saca el lock, para que una instancia no bloquee a las demás
                getInstance().rollbackTransaction();
                // Existence is checked after the rollback, outside the lock transaction: a missing
                // row gives ALREADY_DELETED and a present one ALREADY_LOCKED.
                Boolean existeEntidad = existsArchivoTrabajador(trabajadorArchivos.CodTrabajador, trabajadorArchivos.CodArchivo);
                if (!existeEntidad) {
                    lockingResult = LockingResult.ALREADY_DELETED;
                } else {
                    lockingResult = LockingResult.ALREADY_LOCKED;
                }
            } else {
                lockingResult = LockingResult.OK;
            }
        } catch (PersistenceException pe) {
            getInstance().rollbackTransaction();
            throw new OrathorException(pe.Message, pe);
        } catch(OrathorException oe) {
            getInstance().rollbackTransaction();
            // The ORA-00054 resource-busy message is reported as ALREADY_LOCKED; any other
            // OrathorException is wrapped again and thrown.
            if (!oe.Message.Contains("ORA-00054")) {
                throw new OrathorException(oe.Message, oe);
            }
            lockingResult = LockingResult.ALREADY_LOCKED;
        } catch(Exception e) {
            getInstance().rollbackTransaction();
            throw new OrathorException(e.Message, e);
        }
    
        return lockingResult;
    }

    /// <summary>
    /// Read a set of Employees by description.
    /// </summary>
    /// <param name="searchText">Text to search by</param>
    /// <param name="rows">maximum rows to fetch</param>
    /// <returns>BusinessContainer ArchivoTrabajador collection</returns>
    /// <exception cref="OrathorException">Fail searching or reading.</exception>
    public BusinessContainer<ArchivoTrabajador> readArchivoTrabajador(string searchText, int rows) {
    
        // searchText and rows go to readByDesc unchanged, so the container decides how they filter
        // and limit; each row is converted into a persisted ArchivoTrabajador.
        try {
    
            Net07TrabajadorArchivosDataBaseContainer net07TrabajadorArchivosDataBaseContainer = new Net07TrabajadorArchivosDataBaseContainer(dataBaseAccess);
            net07TrabajadorArchivosDataBaseContainer.readByDesc(searchText, rows);
    
            BusinessContainer<ArchivoTrabajador> businessContainer = new BusinessContainer<ArchivoTrabajador>();
    
            IEnumerator enumerator = net07TrabajadorArchivosDataBaseContainer.GetEnumerator();
            
            while (enumerator.MoveNext())
            { 
                // Don`t use the using statement because this give a runtime error on the execution plan binding.
                Net07TrabajadorArchivosDataBase net07TrabajadorArchivosDataBase = (Net07TrabajadorArchivosDataBase)enumerator.Current;
                businessContainer.Add(objectDataBaseToObject(net07TrabajadorArchivosDataBase));
            }
    
            return businessContainer; 
            
        } catch (PersistenceException pe) {
            throw new OrathorException(pe.Message, pe);
        } catch(Exception e) {
            throw new OrathorException(e.Message, e);
        }
    }

    /// <summary>
    /// Read a set of Trabajador's Archivos by trabajador number.
    /// </summary>
    /// <param name="codTrabajdor">Trabajador's Number</param>
    /// <returns>BusinessReadResult ArchivoTrabajador collection</returns>
    public BusinessReadResult<ArchivoTrabajador> processReadArchivosTrabajador(int codTrabajdor) {
    
        // Returns de BCtl
        BusinessReadResult<ArchivoTrabajador> result;
        
        // Every exception is caught and turned into a failed result, so this method does not throw
        // when reading fails.
        try {
            // Retrieve the container object and fill the attribute BusinessReadResult.Objects
            BusinessContainer<ArchivoTrabajador> trabajadorContainer = readArchivoTrabajador(codTrabajdor);
            // Count mirrors the number of files read, and the loop then copies each of them into
            // Objects.
            result = new BusinessReadResult<ArchivoTrabajador>();
            result.Count = trabajadorContainer.Count;
            
            foreach (ArchivoTrabajador resultObj in trabajadorContainer)
            {
                result.Objects.Add(resultObj);
            }


            // IsSuccess is set only after every item was copied, so a failure during the read or
            // the copy ends in the catch instead.
            result.IsSuccess = true;
        } catch (Exception e) {
            // The failed result carries a translated message, the user code, the connection string
            // and the original exception, all passed to BusinessResultHelper.
            result = BusinessResultHelper<ArchivoTrabajador>
                .GetBusinessReadResult(base.commonAttributes.Translator.Translate("Los archivos no pudieron leerse, ocurrió un error interno"),
                                                        base.commonAttributes.UserCode,
                                                        base.dataBaseAccess.ConnectionString,
                                                        e);
        }
        
        return result;
    }

    /// <summary>
    /// Read a set of Trabajador's Archivos by trabajador number.
    /// </summary>
    /// <param name="codTrabajador">Trabajador's Number</param>
    /// <returns>BusinessContainer ArchivoTrabajador collection</returns>
    /// <exception cref="OrathorException">Fail searching or reading.</exception>
    public BusinessContainer<ArchivoTrabajador> readArchivoTrabajador(int codTrabajador)
    {
        // Lists all files of one employee through readByCodTrabajador; the single-int call in
        // processReadArchivosTrabajador resolves to this overload rather than to the search or
        // key-based ones.
        try 
        {
            Net07TrabajadorArchivosDataBaseContainer net07TrabajadorArchivosDataBaseContainer = new Net07TrabajadorArchivosDataBaseContainer(dataBaseAccess);
    
            net07TrabajadorArchivosDataBaseContainer.readByCodTrabajador(codTrabajador);
    
            BusinessContainer<ArchivoTrabajador> businessContainer = new BusinessContainer<ArchivoTrabajador>();
    
            IEnumerator enumerator = net07TrabajadorArchivosDataBaseContainer.GetEnumerator();
            
            while (enumerator.MoveNext())
            { 
                // Don`t use the using statement because this give a runtime error on the execution plan binding.
                Net07TrabajadorArchivosDataBase net07TrabajadorArchivosDataBase = (Net07TrabajadorArchivosDataBase)enumerator.Current;
                businessContainer.Add(objectDataBaseToObject(net07TrabajadorArchivosDataBase));
            }
    
            return businessContainer; 
        } 
        catch (PersistenceException pe) 
        {
            throw new OrathorException(pe.Message, pe);
        }
        catch(Exception e)
        {
            throw new OrathorException(e.Message, e);
        }
    }

    /// <summary>
    /// Read the default image of a Trabajador.
    /// </summary>
    /// <param name="orden">Trabajador's Number</param>
    /// <returns>Object ArchivoTrabajador, or null when there is none.</returns>
    /// <exception cref="OrathorException">Fail reading.</exception>
    public ArchivoTrabajador ReadImagenTrabajadorPorDefecto(int orden)
    {
        try
        {
            // Only the employee order number is set; ReadImagenTrabajadorPorDefecto selects the
            // row and fills the object, returning false when the employee has none, which becomes
            // null.
            Net07TrabajadorArchivosDataBase net07TrabajadorArchivosDataBase = new Net07TrabajadorArchivosDataBase(dataBaseAccess);
            net07TrabajadorArchivosDataBase.setTRAORDEN(orden);
            
            if (!net07TrabajadorArchivosDataBase.ReadImagenTrabajadorPorDefecto())
            {
                    return null;
            }

            ArchivoTrabajador archivoTrabajador = objectDataBaseToObject(net07TrabajadorArchivosDataBase);
            
            return archivoTrabajador;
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
    /// Lists files through readByCodTrabajadorAndTipo, forwarding codigo and tipo unchanged, and
    /// converts each row into a persisted ArchivoTrabajador; no match gives an empty container.
    /// </summary>
    public BusinessContainer<ArchivoTrabajador> ReadTrabajadorArchivoByCodigoAndTipo(long codigo, string tipo)
    {
        try 
        {
			Net07TrabajadorArchivosDataBaseContainer net07TrabajadorArchivosDataBaseContainer = new Net07TrabajadorArchivosDataBaseContainer(dataBaseAccess);
    
            net07TrabajadorArchivosDataBaseContainer.readByCodTrabajadorAndTipo(codigo, tipo);
    
            BusinessContainer<ArchivoTrabajador> businessContainer = new BusinessContainer<ArchivoTrabajador>();
    
            IEnumerator enumerator = net07TrabajadorArchivosDataBaseContainer.GetEnumerator();
            
            while (enumerator.MoveNext())
            { 
                // Don`t use the using statement because this give a runtime error on the execution plan binding.
                Net07TrabajadorArchivosDataBase net07TrabajadorArchivosDataBase = (Net07TrabajadorArchivosDataBase)enumerator.Current;
                businessContainer.Add(objectDataBaseToObject(net07TrabajadorArchivosDataBase));
            }
    
            return businessContainer; 
        } 
        catch (PersistenceException pe) 
        {
            throw new OrathorException(pe.Message, pe);
        }
        catch(Exception e)
        {
            throw new OrathorException(e.Message, e);
        }
    }

	/// <summary>
	/// Copies every file column, including the file content, its size and expiry date, into a new
	/// business object and marks it persisted.
	/// </summary>
	private ArchivoTrabajador objectDataBaseToObject(Net07TrabajadorArchivosDataBase net07TrabajadorArchivosDataBase) {
		ArchivoTrabajador archivoTrabajador = new ArchivoTrabajador();

		
				
    archivoTrabajador.CodTrabajador = net07TrabajadorArchivosDataBase.getTRAORDEN();
    archivoTrabajador.CodArchivo = net07TrabajadorArchivosDataBase.getTRAARCHNRO();
    archivoTrabajador.TipoArchivo = net07TrabajadorArchivosDataBase.getTRAARCHTIP();
    archivoTrabajador.NombreArchivo = net07TrabajadorArchivosDataBase.getTRAARCHNOM();
    archivoTrabajador.DescripcionArchivo = net07TrabajadorArchivosDataBase.getTRAARCHDES();
    archivoTrabajador.Archivo = net07TrabajadorArchivosDataBase.getTRAARCHIVO();
    archivoTrabajador.IdTipoArchivo = net07TrabajadorArchivosDataBase.getIDTIPOARCHIVO();
    archivoTrabajador.FechaVencimiento = net07TrabajadorArchivosDataBase.getFECHAVENCIMIENTO();
    // PorDefecto is true only for the exact string "S"; "N" or any other value, for example a
    // lower-case "s", reads as false.
    archivoTrabajador.PorDefecto = (net07TrabajadorArchivosDataBase.getPORDEFECTO().Equals("S")? true:false);
    archivoTrabajador.Size_KB = net07TrabajadorArchivosDataBase.getSIZE_KB();
				
    archivoTrabajador.PersistenceState = PersistenceStateEnum.persisted;
    

		return archivoTrabajador;
	}

    /// <summary>
    /// Convert an ArchivoTrabajador type object to a ArchivoTrabajador object database.
    /// </summary>
    /// <param name="trabajadorArchivos"></param>
    /// <returns>Object Net07TrabajadorArchivosDataBase.(Persistent object)</returns>
    private Net07TrabajadorArchivosDataBase objectToObjectDataBase(ArchivoTrabajador trabajadorArchivos)
    {
        // A new row object is built on every call and all ten fields are copied, starting with the
        // employee order and file number that form the key.
        Net07TrabajadorArchivosDataBase net07TrabajadorArchivosDataBase = new Net07TrabajadorArchivosDataBase(dataBaseAccess);

        
			net07TrabajadorArchivosDataBase.setTRAORDEN(trabajadorArchivos.CodTrabajador);
			net07TrabajadorArchivosDataBase.setTRAARCHNRO(trabajadorArchivos.CodArchivo);
			net07TrabajadorArchivosDataBase.setTRAARCHTIP(trabajadorArchivos.TipoArchivo);
			net07TrabajadorArchivosDataBase.setTRAARCHNOM(trabajadorArchivos.NombreArchivo);
			net07TrabajadorArchivosDataBase.setTRAARCHDES(trabajadorArchivos.DescripcionArchivo);
			net07TrabajadorArchivosDataBase.setTRAARCHIVO(trabajadorArchivos.Archivo);
			net07TrabajadorArchivosDataBase.setIDTIPOARCHIVO(trabajadorArchivos.IdTipoArchivo);
			net07TrabajadorArchivosDataBase.setFECHAVENCIMIENTO(trabajadorArchivos.FechaVencimiento);
			// The flag is stored as "S" for true and "N" for false, the pair
			// objectDataBaseToObject reads back, so a round trip keeps its value.
			net07TrabajadorArchivosDataBase.setPORDEFECTO(trabajadorArchivos.PorDefecto ? "S" : "N");
			net07TrabajadorArchivosDataBase.setSIZE_KB(trabajadorArchivos.Size_KB);

        

		return net07TrabajadorArchivosDataBase;
    }

    #region aux
	
	    /// <summary>
	    /// Returns the number the file container computes for the employee, which
	    /// writeTrabajadorArchivosInternal uses as the new CodArchivo; no transaction is opened
	    /// here.
	    /// </summary>
	    public int getArchivoTrabajadorSec(Int32 codTrabajador)
    {
        try 
        {
			Net07TrabajadorArchivosDataBaseContainer net07TrabajadorArchivosDataBaseContainer = new Net07TrabajadorArchivosDataBaseContainer(dataBaseAccess);

            return net07TrabajadorArchivosDataBaseContainer.getArchivoTrabajadorSec(codTrabajador);
        } 
        catch (PersistenceException pe) 
        {
            throw new OrathorException(pe.Message, pe );
        }
        catch(Exception e)
        {
            throw new OrathorException(e.Message, e);
        }
    }
	

    #endregion aux

	#endregion

} // END TrabajadorController class
} // END NameSpace
