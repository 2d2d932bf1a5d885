using System;
using System.Collections;
using VelvoRia.Core;
using VelvoRia.Core.Instances;
using VelvoRia.Core.Util;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Comunes;
using VelvoRia.Utils.Enums;

namespace VelvoRia.Core.Comunes {
    /// <summary>
    /// Controlador de la TablaIPC
    /// </summary>
    class TablaIPCController : BaseController {
	#region Constructor
	/// <summary>
	/// This controller follows the same transaction and error rules as SerieController. Rows are
	/// keyed by year and month.
	/// </summary>
	public TablaIPCController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes) 
	    : base(dataBaseAccess, commonAtributes) {
	}
	#endregion
		
	#region metodos publicos
	/// <summary>
	/// Crea un objeto TablaIPC vacio 
	/// </summary>
	/// <returns></returns>
	public TablaIPC createTablaIPC() {
	    TablaIPC tablaIPC= new TablaIPC();
	    return tablaIPC;
	}

	/// <summary>
	/// Verifica si existe 
	/// </summary>
	/// <param name="anio"></param>
	/// <param name="mes"></param>
	/// <returns></returns>
	public bool existsTablaIPC(int anio, int mes) {
	    try {
		// Year and month together form the key, and no other field is needed for exists, read or
		// delete.
		IPC1DataBase iPC1DataBase = new IPC1DataBase(dataBaseAccess);
		iPC1DataBase.setIPCAn(anio);
		iPC1DataBase.setIPCMes(mes);
		return iPC1DataBase.exists();
	    }catch (PersistenceException pex) {
		throw new OrathorException(pex.Message, pex);
	    } catch (Exception ex) {
		throw new OrathorException(ex.Message, ex);
	    }	
	}

	/// <summary>
	/// Recupera y crea un objeto TablaIPC a partir de su ID.
	/// Si no existe retorna null.
	/// </summary>
	/// <param name="anio"></param>
	/// <param name="mes"></param>
	/// <returns></returns>
	public TablaIPC readTablaIPC(int anio, int mes) {
	    try {
		IPC1DataBase iPC1DataBase = new IPC1DataBase(dataBaseAccess);
		iPC1DataBase.setIPCAn(anio);
		iPC1DataBase.setIPCMes(mes);
		// Null is returned when no row exists for that year and month.
		if (!iPC1DataBase.read())
		    return null;
		TablaIPC tablaIPC = objectDataBaseToObject(iPC1DataBase);
		return tablaIPC;
	    }catch (PersistenceException pex) {
		throw new OrathorException(pex.Message, pex);
	    } catch (Exception ex) {
		throw new OrathorException(ex.Message, ex);
	    }
	}

	/// <summary>
	/// Indica si el objeto es valido
	/// </summary>
	/// <param name="tablaIPC"></param>
	/// <returns></returns>
	public bool isValidTablaIPC(TablaIPC tablaIPC) {
	    return tablaIPC.IsValid();
	}

	/// <summary>
	/// Actualiza un TablaIPC
	/// </summary>
	/// <param name="tablaIPC"></param>
	public void updateTablaIPC(TablaIPC tablaIPC) {
	    // An invalid entry returns without writing or throwing.
	    if (isValidTablaIPC(tablaIPC))	{
		try {
		    getInstance().beginTransaction();
		    IPC1DataBase iPC1DataBase = objectToObjectDataBase(tablaIPC);
		    iPC1DataBase.update();
		    getInstance().commitTransaction();
		    tablaIPC.PersistenceState = PersistenceStateEnum.ORIGINAL;
		} catch(PersistenceException pex) {
		    getInstance().rollbackTransaction();
		    throw new OrathorException(pex.Message, pex);
		} catch (Exception ex) {
		    getInstance().rollbackTransaction();
		    throw new OrathorException(ex.Message, ex);
		}
	    }
	}

	/// <summary>
	/// Escribe un objeto TablaIPC en la base de datos
	/// </summary>
	/// <param name="tablaIPC"></param>
	public void writeTablaIPC(TablaIPC tablaIPC) {
	    if(isValidTablaIPC(tablaIPC))	{
		try {
		    getInstance().beginTransaction();
		    IPC1DataBase iPC1DataBase = objectToObjectDataBase(tablaIPC);
		    iPC1DataBase.write();		
		    getInstance().commitTransaction();
		    // The state returns to ORIGINAL only after the commit succeeds.
		    tablaIPC.PersistenceState = PersistenceStateEnum.ORIGINAL;
		} catch (PersistenceException pex) {
		    getInstance().rollbackTransaction();
		    // An error flagged for the UI is attached to the Anio field, the first key field.
		    // Otherwise the action is CUSTOMIZE.
		    ActionOnCatch action = (pex.PropagateToUI) ? ActionOnCatch.PROPAGATE_TO_UI : ActionOnCatch.CUSTOMIZE;
		    if(pex.PropagateToUI)
			tablaIPC.AddExternalError("Anio", pex.Message); 
		    throw new OrathorException(pex.Message, pex, action);
		} catch (Exception ex) {
		    getInstance().rollbackTransaction();
		    throw new OrathorException(ex.Message, ex);
		}
	    }
	}

	/// <summary>
	/// Elimina un TablaIPC
	/// </summary>
	/// <param name="anio"></param>
	/// <param name="mes"></param>
	public void deleteTablaIPC(int anio, int mes) {
	    try {
		// No dependency check runs before this delete, unlike the one for series.
		getInstance().beginTransaction();
		IPC1DataBase iPC1DataBase = new IPC1DataBase(dataBaseAccess);
		iPC1DataBase.setIPCAn(anio);
		iPC1DataBase.setIPCMes(mes);
		iPC1DataBase.delete();
		getInstance().commitTransaction();
	    } catch (PersistenceException pex) {
		getInstance().rollbackTransaction();
		ActionOnCatch action = (pex.PropagateToUI) ? ActionOnCatch.PROPAGATE_TO_UI : ActionOnCatch.CUSTOMIZE;
		throw new OrathorException(pex.Message, pex, action);
	    } catch (Exception ex) {
		getInstance().rollbackTransaction();
		throw new OrathorException(ex.Message, ex);
	    }
	}

	/// <summary>
	/// Elimina un TablaIPC
	/// </summary>
	/// <param name="tablaIPC"></param>
	public void deleteTablaIPC(TablaIPC tablaIPC) {
	    try {
		deleteTablaIPC(tablaIPC.Anio, tablaIPC.Mes);
		// setDeleted runs only if the delete committed.
		tablaIPC.setDeleted();
	    } catch (OrathorException ex) {
		// Errors flagged for the UI are attached to Anio, and the exception is rethrown in every
		// case.
		if(ex.Action == ActionOnCatch.PROPAGATE_TO_UI)
		    tablaIPC.AddExternalError("Anio", ex.Message);
		throw ex;
	    }
	}

	/// <summary>
	/// Procede a lockear un objeto TablaIPC
	/// </summary>
	/// <param name="tablaIPC"></param>
	/// <param name="bUpdate"></param>
	/// <returns></returns>
	public LockingResult lockTablaIPC(TablaIPC tablaIPC, bool bUpdate) {
	    LockingResult lockingResult = LockingResult.ERROR;
	    try {
		getInstance().beginTransaction();
		IPC1DataBase iPC1DataBase = objectToObjectDataBase(tablaIPC);
		// A false result is rolled back, then an existence check tells a missing row from one that
		// could not be locked.
		if(!iPC1DataBase.Lock()) {
		    getInstance().rollbackTransaction();
		    if(!existsTablaIPC(tablaIPC.Anio, tablaIPC.Mes))
			lockingResult = LockingResult.NOT_EXISTS_RECORD_ERROR;
		    else
			lockingResult = LockingResult.NOT_LOCKED_SUCCESS;
		} else {
		    // The transaction stays open after a successful lock, so the caller must end it.
		    lockingResult = LockingResult.LOCK_SUCCESS;
		}
	    } catch (PersistenceException pex) {
		getInstance().rollbackTransaction();
		throw new OrathorException(pex.Message, pex);
	    } catch (OrathorException ex) {
		getInstance().rollbackTransaction();		
		// The Oracle code is matched in the message text. Any other OrathorException is wrapped
		// again and thrown.
		if(!ex.Message.Contains("ORA-00054")) //Recurso ocupado con NOWAIT requerido
		    throw new OrathorException(ex.Message, ex);
		else
		    lockingResult = LockingResult.NOT_LOCKED_SUCCESS;
	    } catch (Exception ex) {
		getInstance().rollbackTransaction();
		throw new OrathorException(ex.Message, ex);
	    }
	    return lockingResult;
	}

	/// <summary>
	/// Recupera un container de objetos de TablaIPC con el criterio de búsqueda
	/// </summary>
	/// <param name="searchText"></param>
	/// <param name="rows"></param>
	public BusinessContainer<TablaIPC> readTablaIPC(string searchText, int rows) {
	    try {
		IPC1DataBaseContainer tablaIPCContainer = new IPC1DataBaseContainer(dataBaseAccess);
		// searchText and rows go straight to readByDesc, and results keep the container's order.
		tablaIPCContainer.readByDesc(searchText, rows);
		BusinessContainer<TablaIPC> tablaIPCs = new BusinessContainer<TablaIPC>();
		IEnumerator iEnum = tablaIPCContainer.GetEnumerator();
		while(iEnum.MoveNext()) {
		    IPC1DataBase iPC1DataBase = (IPC1DataBase) iEnum.Current;
		    tablaIPCs.Add(objectDataBaseToObject(iPC1DataBase));
		}
		return tablaIPCs;
	    } catch (PersistenceException pex) {
		throw new OrathorException(pex.Message, pex);
	    } catch (Exception ex) {
		throw new OrathorException(ex.Message, ex);
	    }
	}

	/// <summary>
	/// Returns one pair of strings per row, year then month. For example, year 2024 and month 3
	/// give {"2024", "3"}, with no zero padding.
	/// </summary>
	public string[][] getKeysTablaIPC() {
	    try {
		IPC1DataBaseContainer iPC1DataBaseContainer = 
		    new IPC1DataBaseContainer(dataBaseAccess);
		iPC1DataBaseContainer.readByDesc(string.Empty, 0);
		// The array is sized from Count before enumerating, so each row fills the next slot in
		// container order.
		string[][] keys = new string[iPC1DataBaseContainer.Count][];
		int i = 0;
		IEnumerator iEnum = iPC1DataBaseContainer.GetEnumerator();
		while(iEnum.MoveNext()) {
		    IPC1DataBase iPC1DataBase = (IPC1DataBase) iEnum.Current;
		    string[] key = new string[2];
		    key[0] = iPC1DataBase.getIPCAn().ToString();
		    key[1] = iPC1DataBase.getIPCMes().ToString();
		    keys[i] = key;
		    i++;
		}
		return keys;
	    } catch (PersistenceException pex) {
		throw new OrathorException(pex.Message, pex);
	    } catch (Exception ex) {
		throw new OrathorException(ex.Message, ex);
	    }
	}
	#endregion
	
	#region metodos de conversion entre el objeto de negocio y el objeto de BD
	/// <summary>
	/// Convierte un objeto de base de datos a un objeto de negocio
	/// </summary>
	/// <param name="iPC1DataBase"></param>
	/// <returns></returns>
	private TablaIPC objectDataBaseToObject(IPC1DataBase iPC1DataBase) {
	    TablaIPC tablaIPC = new TablaIPC();
	    tablaIPC.Anio = iPC1DataBase.getIPCAn();
	    tablaIPC.Mes = iPC1DataBase.getIPCMes();
	    tablaIPC.Porcentaje = iPC1DataBase.getIPCPor();
	    // The result is marked ORIGINAL because it mirrors a row just read.
	    tablaIPC.PersistenceState = PersistenceStateEnum.ORIGINAL;
	    return tablaIPC;
	}

	/// <summary>
	/// Convierte un objeto de negocio a un objeto de base de datos
	/// </summary>
	/// <param name="tablaIPC"></param>
	/// <returns></returns>
	private IPC1DataBase objectToObjectDataBase(TablaIPC tablaIPC) {
	    // Each call builds a fresh record with the key and the percentage. Update, write and Lock
	    // act on the row for that year and month.
	    IPC1DataBase iPC1DataBase = new IPC1DataBase(dataBaseAccess);
	    iPC1DataBase.setIPCAn(tablaIPC.Anio);
	    iPC1DataBase.setIPCMes(tablaIPC.Mes);
	    iPC1DataBase.setIPCPor(tablaIPC.Porcentaje);
	    return iPC1DataBase;
	}
	#endregion
    }
}
