using System;
using System.Collections;
using VelvoRia.Core;
using VelvoRia.Core.Instances;
using VelvoRia.Core.Util;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Comunes;
using VelvoRia.Persistence.Seguridad;
using VelvoRia.Utils.Enums;

namespace VelvoRia.Core.Comunes {
    /// <summary>
    /// Controlador del objeto serie
    /// </summary>
    class SerieController : BaseController {
	#region Constructor
	/// <summary>
	/// Every public method rethrows persistence and other failures as OrathorException. The methods
	/// ending in Internal never begin, commit or roll back, so they must run inside a transaction
	/// the caller owns.
	/// </summary>
	public SerieController (DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes) 
	    : base(dataBaseAccess, commonAtributes) {
	}
	#endregion
		
	#region metodos publicos
	/// <summary>
	/// Crea un objeto serie vacio
	/// </summary>
	/// <returns></returns>
	public Serie createSerie() {
	    // The serie exists only in memory until writeSerie or writeSerieInternal stores it.
	    Serie serie = new Serie();
	    return serie;
	}

	/// <summary>
	/// Verifica si existe serie en bd
	/// </summary>
	/// <param name="codEmpresa"></param>
	/// <param name="serieLibre"></param>
	/// <returns></returns>
	public bool existsSerie(string codEmpresa, string serieLibre) {
	    try {
		// Company code plus free series form the key, and no other field is set for exists, read
		// or delete.
		EmibCFLiDataBase emibCFliDataBase = new EmibCFLiDataBase(dataBaseAccess);
		emibCFliDataBase.setEMIBCOD(codEmpresa);
		emibCFliDataBase.setEMIBSERL(serieLibre);
		return emibCFliDataBase.exists();
	    }catch (PersistenceException pex) {
		throw new OrathorException(pex.Message, pex);
	    } catch (Exception ex) {
		throw new OrathorException(ex.Message, ex);
	    }	
	}

	/// <summary>
	/// Recupera y crea un objeto serie a partir del codigo de empresa y la serie.
	/// Si no existe retorna null.
	/// </summary>
	/// <param name="codEmpresa"></param>
	/// <param name="serieLibre"></param>
	/// <returns></returns>
	public Serie readSerie(string codEmpresa, string serieLibre) {
	    try {
		EmibCFLiDataBase emibCFliDataBase = new EmibCFLiDataBase(dataBaseAccess);
		emibCFliDataBase.setEMIBCOD(codEmpresa);
		emibCFliDataBase.setEMIBSERL(serieLibre);
		// A missing row yields null, not an exception.
		if (!emibCFliDataBase.read())
		    return null;
		Serie serie = objectDataBaseToObject(emibCFliDataBase);
		return serie;
	    }catch (PersistenceException pex) {
		throw new OrathorException(pex.Message, pex);
	    } catch (Exception ex) {
		throw new OrathorException(ex.Message, ex);
	    }
	}

	/// <summary>
	/// Indica si el objeto es valido
	/// </summary>
	/// <param name="serie"></param>
	/// <returns></returns>
	public bool isValidSerie(Serie serie) {
	    return serie.IsValid();
	}

	/// <summary>
	/// Actualiza un serie
	/// </summary>
	/// <param name="serie"></param>
	public void updateSerie(Serie serie) {
	    // An invalid serie returns without writing and without an exception, so the caller cannot
	    // tell it was skipped.
	    if (isValidSerie(serie))	{
		try {
		    getInstance().beginTransaction();
		    EmibCFLiDataBase emibCFliDataBase = objectToObjectDataBase(serie);
		    emibCFliDataBase.update();
		    getInstance().commitTransaction();
		    // The state returns to ORIGINAL only after the commit succeeds. On failure the serie
		    // keeps its previous state.
		    serie.PersistenceState = PersistenceStateEnum.ORIGINAL;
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
	/// Actualiza un serie pero no hace el commit
	/// </summary>
	/// <param name="serie"></param>
	public void updateSerieInternal(Serie serie) {
	    try {
		// No validity check runs here, unlike updateSerie.
		EmibCFLiDataBase emibCFliDataBase = objectToObjectDataBase(serie);
		emibCFliDataBase.update();		
	    } catch(PersistenceException pex) {
		throw new OrathorException(pex.Message, pex);
	    } catch (Exception ex) {
		throw new OrathorException(ex.Message, ex);
	    }
	}

	/// <summary>
	/// Escribe un objeto serie en la base de datos
	/// </summary>
	/// <param name="serie"></param>
	public void writeSerie(Serie serie) {
	    // As in updateSerie, an invalid serie returns without writing or throwing.
	    if(isValidSerie(serie))	{
		try {
		    getInstance().beginTransaction();
		    EmibCFLiDataBase emibCFliDataBase = objectToObjectDataBase(serie);
		    emibCFliDataBase.write();		
		    getInstance().commitTransaction();
		    serie.PersistenceState = PersistenceStateEnum.ORIGINAL;
		} catch (PersistenceException pex) {
		    getInstance().rollbackTransaction();
		    // An error flagged for the UI is also attached to the SerieLibre field so the form can
		    // show it there. Otherwise the action is CUSTOMIZE and the caller handles the message.
		    ActionOnCatch action = (pex.PropagateToUI) ? ActionOnCatch.PROPAGATE_TO_UI : ActionOnCatch.CUSTOMIZE;
		    if(pex.PropagateToUI)
			serie.AddExternalError("SerieLibre", pex.Message); 
		    throw new OrathorException(pex.Message, pex, action);
		} catch (Exception ex) {
		    getInstance().rollbackTransaction();
		    throw new OrathorException(ex.Message, ex);
		}
	    }
	}

	/// <summary>
	/// Escribe un objeto serie en la base de datos, pero no hace el commit
	/// </summary>
	/// <param name="serie"></param>
	public void writeSerieInternal(Serie serie) {
	    try {
		EmibCFLiDataBase emibCFliDataBase = objectToObjectDataBase(serie);
		emibCFliDataBase.write();
	    } catch (PersistenceException pex) {
		// This uses the same error mapping as writeSerie, but the rollback is left to the caller
		// that owns the transaction.
		ActionOnCatch action = (pex.PropagateToUI) ? ActionOnCatch.PROPAGATE_TO_UI : ActionOnCatch.CUSTOMIZE;
		if(pex.PropagateToUI)
		    serie.AddExternalError("SerieLibre", pex.Message); 
		throw new OrathorException(pex.Message, pex, action);
	    } catch (Exception ex) {
		throw new OrathorException(ex.Message, ex);
	    }
	}

	/// <summary>
	/// Elimina un serie
	/// </summary>
	/// <param name="codEmpresa"></param>
	/// <param name="serieLibre"></param>
	public void deleteSerie(string codEmpresa, string serieLibre) {
	    try {
		// This overload deletes without checking for invoices. deleteSerie(Serie) is the one that
		// refuses when the series still has invoices.
		getInstance().beginTransaction();
		EmibCFLiDataBase emibCFliDataBase = new EmibCFLiDataBase(dataBaseAccess);
		emibCFliDataBase.setEMIBCOD(codEmpresa);
		emibCFliDataBase.setEMIBSERL(serieLibre);
		emibCFliDataBase.delete();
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
	/// Elimina un serie pero no hace el commit
	/// </summary>
	/// <param name="codEmpresa"></param>
	/// <param name="serieLibre"></param>
	public void deleteSerieInternal(string codEmpresa, string serieLibre) {
	    try {
		EmibCFLiDataBase emibCFliDataBase = new EmibCFLiDataBase(dataBaseAccess);
		emibCFliDataBase.setEMIBCOD(codEmpresa);
		emibCFliDataBase.setEMIBSERL(serieLibre);
		// When the series still has invoices the delete is skipped silently: no error is added and
		// nothing is thrown.
		if(getInstance().CantidadFacturas(codEmpresa, serieLibre) == 0)
		    emibCFliDataBase.delete();
	    } catch(PersistenceException pex) {
		ActionOnCatch action = (pex.PropagateToUI) ? ActionOnCatch.PROPAGATE_TO_UI : ActionOnCatch.CUSTOMIZE;
		throw new OrathorException(pex.Message, pex, action);
	    } catch (Exception ex) {
		throw new OrathorException(ex.Message, ex);
	    }
	}

	/// <summary>
	/// Elimina un serie
	/// </summary>
	/// <param name="serie"></param>
	public void deleteSerie(Serie serie) {
	    try {
		// The invoice check runs outside the transaction that deleteSerie(string, string) opens.
		if(getInstance().CantidadFacturas(serie.CodEmpresa, serie.SerieLibre) == 0) {
		    deleteSerie(serie.CodEmpresa, serie.SerieLibre);
		    // setDeleted runs only after the delete has committed.
		    serie.setDeleted();
		} else {
		    // The reason is attached to the CantFacturas field. The bare OrathorException then
		    // passes through the catch below before reaching the caller.
		    serie.AddExternalError("CantFacturas", "No se pudo borrar, tiene otros objetos asociados");
		    throw new OrathorException();
		}
	    } catch (OrathorException ex) {
		// Errors flagged for the UI are attached to SerieLibre, and the exception is rethrown in
		// every case.
		if(ex.Action == ActionOnCatch.PROPAGATE_TO_UI)
		    serie.AddExternalError("SerieLibre", ex.Message);
		throw ex;
	    }
	}

	/// <summary>
	/// Procede a lockear un objeto serie
	/// </summary>
	/// <param name="serie"></param>
	/// <param name="bUpdate"></param>
	/// <returns></returns>
	public LockingResult lockSerie(Serie serie, bool bUpdate) {
	    // ERROR is only the starting value, because every path below either assigns another result
	    // or throws.
	    LockingResult lockingResult = LockingResult.ERROR;
	    try {
		getInstance().beginTransaction();
		EmibCFLiDataBase emibCFliDataBase = objectToObjectDataBase(serie);
		// A false result means the row was not locked. The transaction is rolled back first, then
		// an existence check tells a missing row (NOT_EXISTS_RECORD_ERROR) from one that exists
		// but could not be locked (NOT_LOCKED_SUCCESS).
		if(!emibCFliDataBase.Lock()) {
		    getInstance().rollbackTransaction();
		    if(!existsSerie(serie.CodEmpresa, serie.SerieLibre))
			lockingResult = LockingResult.NOT_EXISTS_RECORD_ERROR;
		    else
			lockingResult = LockingResult.NOT_LOCKED_SUCCESS;
		} else {
		    // The transaction opened above is not ended here, so ending it is up to the caller.
		    lockingResult = LockingResult.LOCK_SUCCESS;
		}
	    } catch (PersistenceException pex) {
		getInstance().rollbackTransaction();
		throw new OrathorException(pex.Message, pex);
	    } catch (OrathorException ex) {
		getInstance().rollbackTransaction();		
		// The Oracle code is matched in the message text, so any wrapping must keep it in the
		// message. Every other OrathorException is wrapped again and thrown.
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
	/// Recupera un container de objetos con las series asociados a una empresa
	/// </summary>
	/// <param name="codEmpresa"></param>
	public BusinessContainer<Serie> readSeriesByEmpresa(string codEmpresa) {
	    try {
		EmibCFLiDataBaseContainer emibContainer = new EmibCFLiDataBaseContainer(dataBaseAccess);
		emibContainer.readByEmpresa(codEmpresa);
		BusinessContainer<Serie> series = new BusinessContainer<Serie>();
		IEnumerator iEnum = emibContainer.GetEnumerator();
		while(iEnum.MoveNext()) {
		    Serie serie = new Serie();
		    EmibCFLiDataBase emib = (EmibCFLiDataBase)iEnum.Current;
		    serie = objectDataBaseToObject(emib);
		    // The count shown in this list comes from getInstance().MaximoNumeroFactura and
		    // replaces the value mapped from EMIBCONL. This costs one extra call per series.
		    serie.CantFacturas = getInstance().MaximoNumeroFactura(codEmpresa, serie.SerieLibre);
		    series.Add(serie);
		}
		return series;
	    } catch (PersistenceException pex) {
		throw new OrathorException(pex.Message, pex);
	    } catch (Exception ex) {
		throw new OrathorException(ex.Message, ex);
	    }
	}

	/// <summary>
	/// Recupera un container de objetos con las series asociados a una empresa y un usuario
	/// </summary>
	public BusinessContainer<Serie> readSeriesByEmpSerie(string codEmpresa, string serie, string usuario) {
	    try {
		// mascaras creadas?
		bool mascarasExisten;
		UserSg1DataBaseContainer grupoUsuarioDbContainer = 
		    new UserSg1DataBaseContainer(dataBaseAccess);
		EmibCFLiDataBaseContainer serieDbContainer = new EmibCFLiDataBaseContainer(dataBaseAccess);

		// The user's UserSg1 entries are read with an empty second filter. Whether any exist
		// changes how readByFilterEmpSerie filters the series for that user.
		grupoUsuarioDbContainer.readByFilter(usuario, string.Empty);
		mascarasExisten = grupoUsuarioDbContainer.Count > 0;
		serieDbContainer.readByFilterEmpSerie(codEmpresa, serie, usuario, mascarasExisten);
		
		BusinessContainer<Serie> series = new BusinessContainer<Serie>();

		IEnumerator iEnum = serieDbContainer.GetEnumerator();
		while(iEnum.MoveNext()) {
		    EmibCFLiDataBase emibCFliDataBase = (EmibCFLiDataBase) iEnum.Current;
		    // Unlike readSeriesByEmpresa, CantFacturas here keeps the value stored in the record.
		    series.Add(objectDataBaseToObject(emibCFliDataBase));
		}
		
		return series;
	    } catch (PersistenceException pex) {
		throw new OrathorException(pex.Message, pex);
	    } catch (Exception ex) {
		throw new OrathorException(ex.Message, ex);
	    }
	}

	/// <summary>
	/// Recupera serie con una determinada empresa y serie, usado en instancias de registros heredados
	/// </summary>
	/// <param name="codEmpresa"></param>
	/// <param name="serie"></param>
	/// <param name="usuario"></param>
	/// <returns></returns>
	public Serie readSerieByCodeEmpUser(string codEmpresa, string serie, string usuario) {
	    try {
		// mascaras creadas?
		bool mascarasExisten;
		UserSg1DataBaseContainer grupoUsuarioDbContainer = 
		    new UserSg1DataBaseContainer(dataBaseAccess);
		// This is a single record, not a container. Both key fields are set before the filtered
		// read.
		EmibCFLiDataBase serieDbContainer = new EmibCFLiDataBase(dataBaseAccess);

		grupoUsuarioDbContainer.readByFilter(usuario, string.Empty);
		mascarasExisten = grupoUsuarioDbContainer.Count > 0;
		serieDbContainer.setEMIBSERL(serie);
		serieDbContainer.setEMIBCOD(codEmpresa);
		// Null is returned when no series matches the key under this user's filter.
		if (!serieDbContainer.readByFilterEmpSerie(usuario, mascarasExisten))
		    return null;
		return objectDataBaseToObject(serieDbContainer);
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
	/// <param name="emibCFliDataBase"></param>
	/// <returns></returns>
	private Serie objectDataBaseToObject(EmibCFLiDataBase emibCFliDataBase) {
	    // The result is marked ORIGINAL because it mirrors a row just read.
	    Serie serie = new Serie();
	    serie.CodEmpresa = emibCFliDataBase.getEMIBCOD();
	    serie.SerieLibre = emibCFliDataBase.getEMIBSERL();
	    serie.CantFacturas = emibCFliDataBase.getEMIBCONL();
	    serie.Promocion = emibCFliDataBase.getEMIBPROM();
	    serie.Presupuesto = emibCFliDataBase.getEMIBPRE();
	    serie.Partida = emibCFliDataBase.getEMIBPAR();
	    serie.Subpartida = emibCFliDataBase.getEMIBSUBP();
	    serie.CuentaVentas = emibCFliDataBase.getEMIBCTAL();
	    serie.TipoSerie = emibCFliDataBase.getEMIBGING();
	    serie.PersistenceState = PersistenceStateEnum.ORIGINAL;
	    return serie;
	}

	/// <summary>
	/// Convierte un objeto de negocio a un objeto de base de datos
	/// </summary>
	/// <param name="serie"></param>
	/// <returns></returns>
	private EmibCFLiDataBase objectToObjectDataBase(Serie serie) {
	    // Each call builds a fresh record carrying every field, including the key. Update, write
	    // and Lock act on the row that key identifies.
	    EmibCFLiDataBase emib = new EmibCFLiDataBase(dataBaseAccess);
	    emib.setEMIBCOD(serie.CodEmpresa);
	    emib.setEMIBSERL(serie.SerieLibre);
	    emib.setEMIBCONL(serie.CantFacturas);
	    emib.setEMIBPROM(serie.Promocion);
	    emib.setEMIBPRE(serie.Presupuesto);
	    emib.setEMIBPAR(serie.Partida);
	    emib.setEMIBSUBP(serie.Subpartida);
	    emib.setEMIBCTAL(serie.CuentaVentas);
	    emib.setEMIBGING(serie.TipoSerie);
	    return emib;
	}
	#endregion
    }
}
