/*
 * Moves document-type records between TiposDocumentosCarteraDataBase persistence objects and
 * TiposDocumentosCartera business objects, keyed by a 64-bit id. Reads, counts and list queries
 * build a fresh persistence object or container on each call and convert every row through
 * objectDataBaseToObject, which marks it READED. Writes, updates, deletes and locks run inside a
 * transaction from getInstance() and roll it back when an exception is caught. Caught exceptions
 * are rethrown wrapped in OrathorException, except in the lock method, where an ORA-00054 message
 * becomes a LOCKED result. When a lock attempt fails, the lock method calls
 * existsTiposDocumentosCartera to tell a removed row from a busy one.
 */
using System;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence.Comunes;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;
using VelvoRia.Core;
using VelvoRia.Core.Util;
using VelvoRia.Persistence.Gestiona;

namespace VelvoRia.Core.Comunes {
/// <summary>
/// Summary description for TiposDocumentosCarteraController.
/// </summary>
internal class TiposDocumentosCarteraController : BaseController {
  #region Contructors
  /// <summary>
  /// Both arguments go to BaseController; the dataBaseAccess that every persistence object below is
  /// built with is not assigned in this class.
  /// </summary>
  public TiposDocumentosCarteraController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes) : base(dataBaseAccess,commonAtributes) {
  }
  #endregion

  #region Create
  /// <summary>
  /// TiposDocumentosCartera
  /// </summary>
  /// <returns></returns>
  public TiposDocumentosCartera createTiposDocumentosCartera() {
    TiposDocumentosCartera tiposDocumentosCartera;
    // Only constructs the business object in memory; nothing reaches the database until it is
    // passed to writeTiposDocumentosCartera.
    tiposDocumentosCartera = new TiposDocumentosCartera();

    return tiposDocumentosCartera;
  }
  #endregion
  #region Exists
  /// <summary>
  /// TiposDocumentosCartera exists
  /// </summary>
  /// <returns>bool</returns>
  public bool existsTiposDocumentosCartera(System.Int64 id) {
    try {
      TiposDocumentosCarteraDataBase tiposDocumentosCarteraDataBase;
      tiposDocumentosCarteraDataBase = new TiposDocumentosCarteraDataBase(dataBaseAccess);
      // Only the key is set, so exists() is asked about the id alone.
      tiposDocumentosCarteraDataBase.setIDTIPODOCUMENTO(id);

      return tiposDocumentosCarteraDataBase.exists();

    } catch (PersistenceException ex) {
      // PersistenceException and any other exception are wrapped the same way, keeping the
      // original as the inner exception.
      throw new OrathorException(ex.Message, ex);
    } catch (Exception ex) {
      throw new OrathorException(ex.Message, ex);
    }
  }
  #endregion

  #region Read
  /// <summary>
  /// TiposDocumentosCartera read
  /// </summary>
  /// <returns>TiposDocumentosCartera</returns>
  public TiposDocumentosCartera readTiposDocumentosCartera(System.Int64 id) {
    try {
      TiposDocumentosCarteraDataBase tiposDocumentosCarteraDataBase = new TiposDocumentosCarteraDataBase(dataBaseAccess);

      tiposDocumentosCarteraDataBase.setIDTIPODOCUMENTO(id);


      // SELECT
      if (!tiposDocumentosCarteraDataBase.read()) {
        // A false read() means no row matched the id; null is returned instead of an exception, so
        // callers must check for it.
        return null;
      }
      TiposDocumentosCartera tiposDocumentosCartera = objectDataBaseToObject(tiposDocumentosCarteraDataBase);
      return tiposDocumentosCartera;
    } catch (PersistenceException ex) {
      throw new OrathorException(ex.Message, ex);
    } catch (Exception ex) {
      throw new OrathorException(ex.Message, ex);
    }
  }
  /// <summary>
  /// TiposDocumentosCartera count by description
  /// </summary>
  /// <param name="searchText">descripcion</param>
  /// <returns>int</returns>
  public int countTiposDocumentosCartera(string searchText) {
    try {
      TiposDocumentosCarteraDataBase tiposDocumentosCarteraDataBase = new TiposDocumentosCarteraDataBase(dataBaseAccess);
      // A new persistence object is built for each call and searchText is passed through
      // unchanged.
      return tiposDocumentosCarteraDataBase.count(searchText);
    } catch (PersistenceException ex) {
      throw new OrathorException(ex.Message, ex);
    } catch (Exception ex) {
      throw new OrathorException(ex.Message, ex);
    }
  }

  /// <summary>
  /// TiposDocumentosCartera list by description
  /// </summary>
  /// <param name="searchText">descripcion</param>
  /// <returns>BusinessContainer<TiposDocumentosCartera></returns>
  public BusinessContainer<TiposDocumentosCartera> readTiposDocumentosCarteraPagination(string searchText, int begin, int end) {
    try {
      TiposDocumentosCarteraDataBaseContainer tiposDocumentosCarteraDataBaseContainer = new TiposDocumentosCarteraDataBaseContainer(dataBaseAccess);
      // begin and end are handed to readPagination as given; how they bound the page is decided
      // there.
      tiposDocumentosCarteraDataBaseContainer.readPagination(searchText, begin, end);

      BusinessContainer<TiposDocumentosCartera> businessContainerTiposDocumentosCartera = new BusinessContainer<TiposDocumentosCartera>();

      // Each row is converted in the order the container yields it; an empty result gives an empty
      // container, not null.
      foreach (TiposDocumentosCarteraDataBase tiposDocumentosCarteraDataBase in tiposDocumentosCarteraDataBaseContainer) {
        businessContainerTiposDocumentosCartera.Add(objectDataBaseToObject(tiposDocumentosCarteraDataBase));
      }
      return businessContainerTiposDocumentosCartera;
    } catch (PersistenceException ex) {
      throw new OrathorException(ex.Message, ex);
    } catch (Exception ex) {
      throw new OrathorException(ex.Message, ex);
    }
  }

  #endregion

  #region Write/Update
  /// <summary>
  /// TiposDocumentosCartera update
  /// </summary>
  /// <returns></returns>
  public void updateTiposDocumentosCartera(TiposDocumentosCartera tiposDocumentosCartera) {
    // Validation runs before any transaction is opened, so an invalid object never touches the
    // database and is rejected with a message-less OrathorException.
    if (isValidTiposDocumentosCartera(tiposDocumentosCartera)) {
      try {
        // The transaction is opened before the conversion, so a failure while building the
        // persistence object is also rolled back.
        getInstance().beginTransaction();
        TiposDocumentosCarteraDataBase tiposDocumentosCarteraDataBase = objectToObjectDataBase(tiposDocumentosCartera);
        tiposDocumentosCarteraDataBase.update();
        getInstance().commitTransaction();
        // The state becomes READED only after the commit succeeds; on failure the object keeps its
        // previous state.
        tiposDocumentosCartera.PersistenceState = PersistenceStateEnum.READED;
      } catch (PersistenceException ex) {
        getInstance().rollbackTransaction();
        throw new OrathorException(ex.Message, ex);
      } catch (Exception ex) {
        getInstance().rollbackTransaction();
        throw new OrathorException(ex.Message, ex);
      }
    } else {
      throw new OrathorException();
    }
  }

  /// <summary>
  /// TiposDocumentosCartera write
  /// </summary>
  /// <returns></returns>
  public void writeTiposDocumentosCartera(TiposDocumentosCartera tiposDocumentosCartera) {
    if (isValidTiposDocumentosCartera(tiposDocumentosCartera)) {
      try {
        getInstance().beginTransaction();
        // Uses the same sequence as the update, but calls write() on the converted object to store
        // it as a new row.
        TiposDocumentosCarteraDataBase tiposDocumentosCarteraDataBase = objectToObjectDataBase(tiposDocumentosCartera);
        tiposDocumentosCarteraDataBase.write();
        getInstance().commitTransaction();
        tiposDocumentosCartera.PersistenceState = PersistenceStateEnum.READED;
      } catch (PersistenceException ex) {
        getInstance().rollbackTransaction();
        throw new OrathorException(ex.Message, ex);
      } catch (Exception ex) {
        getInstance().rollbackTransaction();
        throw new OrathorException(ex.Message, ex);
      }
    } else {
      throw new OrathorException();
    }
  }

  /// <summary>
  /// TiposDocumentosCartera valid
  /// </summary>
  /// <returns></returns>
  public bool isValidTiposDocumentosCartera(TiposDocumentosCartera tiposDocumentosCartera) {
    // Delegates entirely to the object's own IsValid; a null argument raises
    // NullReferenceException here, before the try block in update or write.
    return tiposDocumentosCartera.IsValid();
  }
  #endregion

  #region Delete
  public void deleteTiposDocumentosCartera(System.Int64 id) {
    try {
      getInstance().beginTransaction();
      TiposDocumentosCarteraDataBase tiposDocumentosCarteraDataBase = new TiposDocumentosCarteraDataBase(dataBaseAccess);
      // The row is deleted by id alone; no in-memory object is needed.
      tiposDocumentosCarteraDataBase.setIDTIPODOCUMENTO(id);

      tiposDocumentosCarteraDataBase.delete();
      getInstance().commitTransaction();
    } catch (PersistenceException ex) {
      getInstance().rollbackTransaction();
      throw new OrathorException(ex.Message, ex);
    } catch (Exception ex) {
      getInstance().rollbackTransaction();
      throw new OrathorException(ex.Message, ex);
    }
  }

  public void deleteTiposDocumentosCartera(TiposDocumentosCartera tiposDocumentosCartera) {
    deleteTiposDocumentosCartera(tiposDocumentosCartera.Id);
    // setDeleted runs only after the delete has committed, so a failed delete leaves the object's
    // state unchanged.
    tiposDocumentosCartera.setDeleted();
  }

  /// <summary>
  /// TiposDocumentosCartera lock
  /// </summary>
  /// <returns></returns>
  public LockingResult lockTiposDocumentosCartera(TiposDocumentosCartera tiposDocumentosCartera, bool bUpdate) {
    // Starts as ERROR and is overwritten by each branch below that returns normally.
    LockingResult lr = LockingResult.ERROR;
    try {
      getInstance().beginTransaction();
      TiposDocumentosCarteraDataBase tiposDocumentosCarteraDataBase = objectToObjectDataBase(tiposDocumentosCartera);
      // When Lock() fails, the transaction is rolled back first and the existence check then runs
      // outside it: no row gives REMOVED, an existing row gives LOCKED.
      if (!tiposDocumentosCarteraDataBase.Lock()) {
        getInstance().rollbackTransaction();
        // existsTiposDocumentosCartera wraps its own failures in OrathorException, which lands in
        // the OrathorException catch below.
        if (!existsTiposDocumentosCartera(tiposDocumentosCartera.Id)) {
          lr = LockingResult.REMOVED;
        } else {
          lr = LockingResult.LOCKED;
        }
      } else {
        // No commit follows a successful lock; the transaction opened above stays open for the
        // caller to end.
        lr = LockingResult.OK;
      }
    } catch (PersistenceException ex) {
      getInstance().rollbackTransaction();
      throw new OrathorException(ex.Message, ex);
    } catch (OrathorException ex) {
      getInstance().rollbackTransaction();
      // An OrathorException whose message contains ORA-00054 is reported as LOCKED instead of
      // being thrown; any other message is rethrown wrapped.
      if (ex.Message.Contains("ORA-00054")) {
        lr = LockingResult.LOCKED;
      } else {
        throw new OrathorException(ex.Message, ex);
      }
    } catch (Exception ex) {
      getInstance().rollbackTransaction();
      throw new OrathorException(ex.Message, ex);
    }
    return lr;
  }
  #endregion

  #region Obtener lista de datos
  /// <summary>
  /// TiposDocumentosCartera list by description
  /// </summary>
  /// <param name="searchText">Id</param>
  /// <param name="rows">Rows</param>
  /// <returns>BusinessContainer<TiposDocumentosCartera></returns>
  public BusinessContainer<TiposDocumentosCartera> readTiposDocumentosCartera(string searchText, int rows) {
    try {
      TiposDocumentosCarteraDataBaseContainer tiposDocumentosCarteraDataBaseContainer = new TiposDocumentosCarteraDataBaseContainer(dataBaseAccess);
      // rows is passed to readByDesc as the row limit; the filter on searchText is applied there.
      tiposDocumentosCarteraDataBaseContainer.readByDesc(searchText, rows);

      BusinessContainer<TiposDocumentosCartera> businessContainerTiposDocumentosCartera = new BusinessContainer<TiposDocumentosCartera>();

      foreach (TiposDocumentosCarteraDataBase tiposDocumentosCarteraDataBase in tiposDocumentosCarteraDataBaseContainer) {
        businessContainerTiposDocumentosCartera.Add(objectDataBaseToObject(tiposDocumentosCarteraDataBase));
      }
      return businessContainerTiposDocumentosCartera;
    } catch (PersistenceException ex) {
      throw new OrathorException(ex.Message, ex);
    } catch (Exception ex) {
      throw new OrathorException(ex.Message, ex);
    }
  }

  #endregion

  #region Metodos auxiliares
  /// <summary>
  /// Returns rows as plain string arrays of id, description and TipoFijo instead of business
  /// objects.
  /// </summary>
  public string[][] getTiposDocumentosCarteraByDesc(string searchText, int rows) {
    try {
      TiposDocumentosCarteraDataBaseContainer tiposDocumentosCarteraDataBaseContainer = new TiposDocumentosCarteraDataBaseContainer(dataBaseAccess);
      tiposDocumentosCarteraDataBaseContainer.readByDesc(searchText, rows);

      // The outer array is sized from Count before iterating, so i fills exactly one slot per row;
      // two rows give string[2][], for example {"7", description, TipoFijo} for id 7.
      string[][] dataTiposDocumentosCartera = new string[tiposDocumentosCarteraDataBaseContainer.Count][];
      int i = 0;
      foreach (TiposDocumentosCarteraDataBase tiposDocumentosCarteraDataBase in tiposDocumentosCarteraDataBaseContainer) {
        //Incluyo columnas en la asistente por tipo de documento de cartera.
        string[] rowTiposDocumentosCartera = new string[3];
        //Id
        rowTiposDocumentosCartera[0] = tiposDocumentosCarteraDataBase.getIDTIPODOCUMENTO().ToString();
        //Descripcion
        rowTiposDocumentosCartera[1] = tiposDocumentosCarteraDataBase.getDESCRIPCION();
        //TipoFijo
        rowTiposDocumentosCartera[2] = tiposDocumentosCarteraDataBase.getTIPOFIJO();

        dataTiposDocumentosCartera[i] = rowTiposDocumentosCartera;
        i++;
      }
      return dataTiposDocumentosCartera;
    } catch (PersistenceException ex) {
      throw new OrathorException(ex.Message, ex);
    } catch (Exception ex) {
      throw new OrathorException(ex.Message, ex);
    }
  }

  public string[][] getKeysTiposDocumentosCartera() {
    try {
      TiposDocumentosCarteraDataBaseContainer tiposDocumentosCarteraDataBaseContainer = new TiposDocumentosCarteraDataBaseContainer(dataBaseAccess);
      // Passes an empty search text and 0 rows; which records that selects is decided by
      // readByDesc.
      tiposDocumentosCarteraDataBaseContainer.readByDesc(String.Empty, 0);

      string[][] dataTiposDocumentosCartera = new string[tiposDocumentosCarteraDataBaseContainer.Count][];
      int i = 0;
      foreach (TiposDocumentosCarteraDataBase tiposDocumentosCarteraDataBase in tiposDocumentosCarteraDataBaseContainer) {
        // Each row holds just the id as text, in slot 0.
        string[] rowTiposDocumentosCartera = new string[1];
        rowTiposDocumentosCartera[0] = tiposDocumentosCarteraDataBase.getIDTIPODOCUMENTO().ToString();

        dataTiposDocumentosCartera[i] = rowTiposDocumentosCartera;
        i++;
      }
      return dataTiposDocumentosCartera;
    } catch (PersistenceException ex) {
      throw new OrathorException(ex.Message, ex);
    } catch (Exception ex) {
      throw new OrathorException(ex.Message, ex);
    }
  }

  /// <summary>
  /// Convierte un TiposDocumentosCarteraDataBase en un objecto TiposDocumentosCartera.
  /// </summary>
  /// <param name="tiposDocumentosCarteraDataBase">TiposDocumentosCarteraDataBase</param>
  /// <returns>TiposDocumentosCartera</returns>
  private TiposDocumentosCartera objectDataBaseToObject(TiposDocumentosCarteraDataBase tiposDocumentosCarteraDataBase) {
    // A fresh business object is built for every row and marked READED, so it counts as matching
    // what is stored.
    TiposDocumentosCartera tiposDocumentosCartera = new TiposDocumentosCartera();
    tiposDocumentosCartera.Id = tiposDocumentosCarteraDataBase.getIDTIPODOCUMENTO();
    tiposDocumentosCartera.Descripcion = tiposDocumentosCarteraDataBase.getDESCRIPCION();
    tiposDocumentosCartera.TipoFijo = tiposDocumentosCarteraDataBase.getTIPOFIJO();

    tiposDocumentosCartera.PersistenceState = PersistenceStateEnum.READED;
    return tiposDocumentosCartera;
  }

  /// <summary>
  /// Convierte un objeto TiposDocumentosCartera en un objeto TiposDocumentosCarteraDataBase.
  /// </summary>
  /// <param name="tiposDocumentosCartera">TiposDocumentosCartera</param>
  /// <returns>TiposDocumentosCarteraDataBase</returns>
  private TiposDocumentosCarteraDataBase objectToObjectDataBase(TiposDocumentosCartera tiposDocumentosCartera) {
    // Copies all three fields into a new persistence object bound to this controller's
    // dataBaseAccess; update, write and lock all use it.
    TiposDocumentosCarteraDataBase tiposDocumentosCarteraDataBase = new TiposDocumentosCarteraDataBase(dataBaseAccess);
    tiposDocumentosCarteraDataBase.setIDTIPODOCUMENTO(tiposDocumentosCartera.Id);
    tiposDocumentosCarteraDataBase.setDESCRIPCION(tiposDocumentosCartera.Descripcion);
    tiposDocumentosCarteraDataBase.setTIPOFIJO(tiposDocumentosCartera.TipoFijo);

    return tiposDocumentosCarteraDataBase;
  }


  #endregion
}
}
