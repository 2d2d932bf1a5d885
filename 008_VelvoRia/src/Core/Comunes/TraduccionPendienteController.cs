/*
 * Manages pending-translation records keyed by the pair of a phrase and a language code,
 * converting between TraduccionesPendientesDataBase persistence objects and TraduccionPendiente
 * business objects. Reads and list queries build a fresh persistence object or container on each
 * call and mark converted objects READED. Writes, updates and deletes run inside a transaction
 * from getInstance(), roll it back when an exception is caught and rethrow the exception wrapped
 * in OrathorException. writeTraduccionPendiente skips empty phrases and pairs already stored.
 * writeTraduccionesPendientes calls it for each item inside an outer transaction. On single writes
 * and deletes, a persistence error flagged PropagateToUI is marked SEND_TO_UI; the write also
 * attaches the message to both key fields.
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
/// Summary description for TraduccionPendienteController.
/// </summary>
internal class TraduccionPendienteController : BaseController {
  #region Contructors
  /// <summary>
  /// Both arguments go to BaseController, which supplies the dataBaseAccess used below.
  /// </summary>
  public TraduccionPendienteController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes) : base(dataBaseAccess,commonAtributes) {
  }
  #endregion
  #region Exists
  /// <summary>
  /// TraduccionPendiente exists
  /// </summary>
  /// <returns>bool</returns>
  public bool existsTraduccionPendiente(string frase, string codigoIdioma) {
    try {
      TraduccionesPendientesDataBase traduccionPendienteDataBase;
      traduccionPendienteDataBase = new TraduccionesPendientesDataBase(dataBaseAccess);
      traduccionPendienteDataBase.setFrase(frase);
      // Both parts of the key are set, since a record is identified by phrase and language code
      // together.
      traduccionPendienteDataBase.setCodigoIdioma(codigoIdioma);

      return traduccionPendienteDataBase.exists();

    } catch (PersistenceException ex) {
      throw new OrathorException(ex.Message, ex);
    } catch (Exception ex) {
      throw new OrathorException(ex.Message, ex);
    }
  }
  #endregion

  #region Read
  /// <summary>
  /// TraduccionPendiente read
  /// </summary>
  /// <returns>TraduccionPendiente</returns>
  public TraduccionPendiente readTraduccionPendiente(string frase, string codigoIdioma) {
    try {
      TraduccionesPendientesDataBase traduccionPendienteDataBase = new TraduccionesPendientesDataBase(dataBaseAccess);

      traduccionPendienteDataBase.setFrase(frase);
      traduccionPendienteDataBase.setCodigoIdioma(codigoIdioma);


      // SELECT
      if (!traduccionPendienteDataBase.read()) {
        // No matching pair returns null rather than throwing.
        return null;
      }
      TraduccionPendiente traduccionPendiente = objectDataBaseToObject(traduccionPendienteDataBase);
      return traduccionPendiente;
    } catch (PersistenceException ex) {
      throw new OrathorException(ex.Message, ex);
    } catch (Exception ex) {
      throw new OrathorException(ex.Message, ex);
    }
  }

  /// <summary>
  /// TraduccionPendiente list by description
  /// </summary>
  /// <param name="searchText">descripcion</param>
  /// <returns>BusinessContainer<TraduccionPendiente></returns>
  public BusinessContainer<TraduccionPendiente> readTraduccionesPendientesPagination(string searchText, int begin, int end) {
    try {
      TraduccionesPendientesDataBaseContainer traduccionesPendientesDataBaseContainer = new TraduccionesPendientesDataBaseContainer(dataBaseAccess);
      // begin and end are passed through unchanged; readPagination decides how they bound the
      // page.
      traduccionesPendientesDataBaseContainer.readPagination(searchText, begin, end);

      BusinessContainer<TraduccionPendiente> businessContainerTraduccionPendiente = new BusinessContainer<TraduccionPendiente>();

      foreach (TraduccionesPendientesDataBase traduccionPendienteDataBase in traduccionesPendientesDataBaseContainer) {
        businessContainerTraduccionPendiente.Add(objectDataBaseToObject(traduccionPendienteDataBase));
      }
      return businessContainerTraduccionPendiente;
    } catch (PersistenceException ex) {
      throw new OrathorException(ex.Message, ex);
    } catch (Exception ex) {
      throw new OrathorException(ex.Message, ex);
    }
  }

  #endregion

  #region Write/Update
  /// <summary>
  /// TraduccionPendiente update
  /// </summary>
  /// <returns></returns>
  public void updateTraduccionPendiente(TraduccionPendiente traduccionPendiente) {
    // isValidTraduccionPendiente always returns true, so the update always runs; there is no else
    // branch, so nothing is thrown for an invalid object.
    if (isValidTraduccionPendiente(traduccionPendiente)) {
      try {
        getInstance().beginTransaction();
        TraduccionesPendientesDataBase traduccionPendienteDataBase = objectToObjectDataBase(traduccionPendiente);
        traduccionPendienteDataBase.update();
        getInstance().commitTransaction();
        traduccionPendiente.PersistenceState = PersistenceStateEnum.READED;
      } catch (PersistenceException ex) {
        getInstance().rollbackTransaction();
        throw new OrathorException(ex.Message, ex);
      } catch (Exception ex) {
        getInstance().rollbackTransaction();
        throw new OrathorException(ex.Message, ex);
      }
    }
  }

  /// <summary>
  /// TraduccionPendiente write
  /// </summary>
  /// <returns></returns>
  public void writeTraduccionPendiente(TraduccionPendiente traduccionPendiente) {
    if (isValidTraduccionPendiente(traduccionPendiente)) {
      try {
        // A null or empty phrase, or a pair already stored, writes nothing and raises no error;
        // writing ("Hola", "ES") twice stores it once, because the second call finds the pair and
        // skips the block. The existence check runs before the transaction is opened.
        if (!string.IsNullOrEmpty(traduccionPendiente.Frase) && (!existsTraduccionPendiente(traduccionPendiente.Frase, traduccionPendiente.CodigoIdioma))) {
          getInstance().beginTransaction();
          TraduccionesPendientesDataBase traduccionPendienteDataBase = objectToObjectDataBase(traduccionPendiente);
          traduccionPendienteDataBase.write();
          getInstance().commitTransaction();
          traduccionPendiente.PersistenceState = PersistenceStateEnum.READED;
        }
      } catch (PersistenceException ex) {
        getInstance().rollbackTransaction();
        // When the error should reach the UI, its message is attached to both key fields, since
        // neither alone identifies the record.
        if (ex.PropagateToUI) {
          traduccionPendiente.AddExternalError("Frase", ex.Message);
          traduccionPendiente.AddExternalError("CodigoIdioma", ex.Message);
        }
        // PropagateToUI chooses SEND_TO_UI; otherwise the exception is marked RESEND.
        throw new OrathorException(ex.Message, ex, ex.PropagateToUI ? ActionOnCatch.SEND_TO_UI : ActionOnCatch.RESEND);
      } catch (Exception ex) {
        getInstance().rollbackTransaction();
        throw new OrathorException(ex.Message, ex);
      }
    }
  }

  /// <summary>
  /// TraduccionPendiente write
  /// </summary>
  /// <returns></returns>
  public void writeTraduccionesPendientes(BusinessContainer<TraduccionPendiente> traduccionesPendientes) {
    try {
      // The outer transaction is opened before the per-item writes, each of which begins and
      // commits its own; how these nest is up to getInstance().
      getInstance().beginTransaction();
      foreach (TraduccionPendiente traduccionPendiente in traduccionesPendientes) {
        // A failing item rolls back in its own catch and again in the outer catch; items after it
        // are not attempted.
        writeTraduccionPendiente(traduccionPendiente);
      }
      getInstance().commitTransaction();
    } catch (PersistenceException ex) {
      getInstance().rollbackTransaction();
      throw new OrathorException(ex.Message, ex);
    } catch (Exception ex) {
      getInstance().rollbackTransaction();
      throw new OrathorException(ex.Message, ex);
    }
  }

  /// <summary>
  /// TraduccionPendiente valid
  /// </summary>
  /// <returns></returns>
  public bool isValidTraduccionPendiente(TraduccionPendiente traduccionPendiente) {
    // Every object passes, so update and write never reject on validation.
    return true; 
  }
  #endregion

  #region Delete
  public void deleteTraduccionPendiente(string frase, string codigoIdioma) {
    try {
      getInstance().beginTransaction();
      TraduccionesPendientesDataBase traduccionPendienteDataBase = new TraduccionesPendientesDataBase(dataBaseAccess);
      traduccionPendienteDataBase.setFrase(frase);
      traduccionPendienteDataBase.setCodigoIdioma(codigoIdioma);

      traduccionPendienteDataBase.delete();
      getInstance().commitTransaction();
    } catch (PersistenceException ex) {
      getInstance().rollbackTransaction();
      // As in the write, PropagateToUI decides whether the error is sent to the UI or marked
      // RESEND.
      throw new OrathorException(ex.Message, ex, ex.PropagateToUI ? ActionOnCatch.SEND_TO_UI : ActionOnCatch.RESEND);
    } catch (Exception ex) {
      getInstance().rollbackTransaction();
      throw new OrathorException(ex.Message, ex);
    }
  }

  public void deleteTraduccionPendiente(TraduccionPendiente traduccionPendiente) {
    deleteTraduccionPendiente(traduccionPendiente.Frase, traduccionPendiente.CodigoIdioma);
    // The object is marked deleted only after the delete has committed.
    traduccionPendiente.setDeleted();
  }
  #endregion

  #region Repositorio

    /// <summary>
    /// TraduccionPendiente list by description
    /// </summary>
    /// <param name="searchText">Frase</param>
    /// <param name="rows">Rows</param>
    /// <returns>BusinessContainer<TraduccionPendiente></returns>
    public BusinessContainer<TraduccionPendiente> readTraduccionesPendientes(string searchText, int rows) {
        try {
            TraduccionesPendientesDataBaseContainer traduccionesPendientesDataBaseContainer = new TraduccionesPendientesDataBaseContainer(dataBaseAccess);
            // rows is passed to readByDesc as the row limit, with searchText as the filter.
            traduccionesPendientesDataBaseContainer.readByDesc(searchText, rows);

            BusinessContainer<TraduccionPendiente> businessContainerTraduccionPendiente = new BusinessContainer<TraduccionPendiente>();

            foreach (TraduccionesPendientesDataBase traduccionPendienteDataBase in traduccionesPendientesDataBaseContainer) {
                businessContainerTraduccionPendiente.Add(objectDataBaseToObject(traduccionPendienteDataBase));
            }
            return businessContainerTraduccionPendiente;
        } catch (PersistenceException ex) {
            throw new OrathorException(ex.Message, ex);
        } catch (Exception ex) {
            throw new OrathorException(ex.Message, ex);
        }
    }

  #endregion

  #region Metodos auxiliares
  private TraduccionPendiente objectDataBaseToObject(TraduccionesPendientesDataBase traduccionesPendientesDataBase) {
    TraduccionPendiente traduccionPendiente = new TraduccionPendiente();
    // Only the two key fields are copied.
    traduccionPendiente.Frase = traduccionesPendientesDataBase.getFRASE();
    traduccionPendiente.CodigoIdioma = traduccionesPendientesDataBase.getCODIGOIDIOMA();

    traduccionPendiente.PersistenceState = PersistenceStateEnum.READED;
    return traduccionPendiente;
  }

  private TraduccionesPendientesDataBase objectToObjectDataBase(TraduccionPendiente traduccionPendiente) {
    TraduccionesPendientesDataBase traduccionesPendientesDataBase = new TraduccionesPendientesDataBase(dataBaseAccess);
    // The persistence object carries just the two key fields, which is all update, write and
    // delete send.
    traduccionesPendientesDataBase.setFrase(traduccionPendiente.Frase);
    traduccionesPendientesDataBase.setCodigoIdioma(traduccionPendiente.CodigoIdioma);

    return traduccionesPendientesDataBase;
  }

  #endregion
}
}
