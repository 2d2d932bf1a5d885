/*
 * Exposes business operations for TiposDocumentosCartera, TraduccionPendiente, UnidadDeMedida,
 * Zona, the four CentroCostos levels and the annual-accounts report configuration, each as a
 * one-line call into a domain controller. The controller accessors shown here look up a shared
 * controllersInstances collection by a string key. On the first request they build the controller
 * from the facade's dataBaseAccess and commonAttributes fields and store it, so later calls reuse
 * that instance and any state it holds. All cost-centre levels share one CentroCostosController.
 * Report nodes, accounts, totals and special accounts share one ConfigInformeController. Apart
 * from one overload that unpacks Codigo, no method here validates, catches or reshapes anything.
 */
using System;
using VelvoRia.Core.Comunes;
using VelvoRia.Utils.Enums;
using VelvoRia.Core.Util;
using VelvoRia.Core.Util.Gestion;
using VelvoRia.Core.Util.Workflow;
using VelvoRia.Core.Gestion;
using System.Data.OracleClient;
using VelvoRia.Core.Instances;
using System.Data;

using VelvoRia.Core.Contabilidad.InformesContables.CuentasAnuales;

namespace VelvoRia.Core.Instances
{
  /// <summary>
  /// Implementación local del acceso directo al interfaz de negocio
  /// </summary>
  /// <remarks>
  /// <para>Implementación local del acceso directo al interfaz de negocio</para>
  /// </remarks>
  internal partial class LocalCoreFacade : MarshalByRefObject, ICore, IDisposable
  {
    #region TiposDocumentosCartera

    #region readTiposDocumentosCartera(commonAttributes, idTiposDocumentosCartera, dataBaseAccess)
    /// <summary>
    /// Reads one TiposDocumentosCartera by its numeric id. The region title also names
    /// commonAttributes and dataBaseAccess, but this signature does not take them. Each member of
    /// this group fetches its controller through getTiposDocumentosCarteraController on every call
    /// rather than keeping it in a local field.
    /// </summary>
    public TiposDocumentosCartera readTiposDocumentosCartera (long id)
    {
      return getTiposDocumentosCarteraController().readTiposDocumentosCartera(id);
    }
    #endregion

    #region getTiposDocumentosCarteraByDesc(searchText, rows, commonAttributes, dataBaseAccess)
    /// <summary>
    /// Returns a jagged string array rather than entities. searchText and rows are forwarded
    /// unchanged, so any row limit, and the handling of zero or negative rows, is decided by the
    /// controller.
    /// </summary>
    public string[][] getTiposDocumentosCarteraByDesc (string searchText, int rows)
    {
      return getTiposDocumentosCarteraController().getTiposDocumentosCarteraByDesc(searchText, rows);
    }
    #endregion

    #region updateTiposDocumentosCartera(commonAttributes, tiposDocumentosCartera, dataBaseAccess)
    /// <summary>
    /// Passes the whole entity for modification. How this differs from writeTiposDocumentosCartera
    /// is decided entirely in the controller, because both calls forward the same argument
    /// unchanged.
    /// </summary>
    public void updateTiposDocumentosCartera (TiposDocumentosCartera tiposDocumentosCartera)
    {
      getTiposDocumentosCarteraController().updateTiposDocumentosCartera(tiposDocumentosCartera);
    }
    #endregion

    #region writeTiposDocumentosCartera(commonAttributes, tiposDocumentosCartera, dataBaseAccess)
    /// <summary>
    /// Forwards the entity to the controller's write operation. Nothing here checks for an existing
    /// record first, so a caller that needs that check must make it itself.
    /// </summary>
    public void writeTiposDocumentosCartera (TiposDocumentosCartera tiposDocumentosCartera)
    {
      getTiposDocumentosCarteraController().writeTiposDocumentosCartera(tiposDocumentosCartera);
    }
    #endregion

    #region deleteTiposDocumentosCartera(commonAttributes, idTiposDocumentosCartera, dataBaseAccess)
    /// <summary>
    /// Deletes by numeric id. The overload below deletes by passing the whole entity, so the
    /// controller decides how each form locates the record.
    /// </summary>
    public void deleteTiposDocumentosCartera (long id)
    {
      getTiposDocumentosCarteraController().deleteTiposDocumentosCartera(id);
    }
    /// <summary>
    /// Entity-based delete overload. C# overload resolution chooses it when a
    /// TiposDocumentosCartera is passed, and chooses the long overload for an id.
    /// </summary>
    public void deleteTiposDocumentosCartera (TiposDocumentosCartera tiposDocumentosCartera)
    {
      getTiposDocumentosCarteraController().deleteTiposDocumentosCartera(tiposDocumentosCartera);
    }
    #endregion

    #region lockTiposDocumentosCartera(commonAttributes, tiposDocumentosCartera, bUpdate, dataBaseAccess)
    /// <summary>
    /// Forwards bUpdate unchanged and hands back the controller's LockingResult as is, so the
    /// caller must inspect it; no exception is raised here when the lock is refused.
    /// </summary>
    public LockingResult lockTiposDocumentosCartera (TiposDocumentosCartera tiposDocumentosCartera, bool bUpdate)
    {
      return getTiposDocumentosCarteraController().lockTiposDocumentosCartera(tiposDocumentosCartera, bUpdate);
    }
    #endregion

    #region readTiposDocumentosCartera(commonAttributes, searchText, rows, dataBaseAccess)
    /// <summary>
    /// Same name as the read by id, but C# picks this overload from the argument types:
    /// readTiposDocumentosCartera(5) reaches the long version, while
    /// readTiposDocumentosCartera("ab", 10) reaches this search that returns a BusinessContainer.
    /// </summary>
    public BusinessContainer<TiposDocumentosCartera> readTiposDocumentosCartera (string searchText, int rows)
    {
      return getTiposDocumentosCarteraController().readTiposDocumentosCartera(searchText, rows);
    }
    #endregion

    #region getKeysTiposDocumentosCartera(dataBaseAccess, commonAttributes)
    /// <summary>
    /// Takes no filter and returns the key rows as the controller produces them.
    /// </summary>
    public string[][] getKeysTiposDocumentosCartera ()
    {
      return getTiposDocumentosCarteraController().getKeysTiposDocumentosCartera();
    }
    #endregion

    #region readTiposDocumentosCarteraPagination(commonAttributes, searchText, begin, end, dataBaseAccess)
    /// <summary>
    /// begin and end are passed as given. Whether end is inclusive, and what happens when begin is
    /// greater than end, are both decided in the controller.
    /// </summary>
    public BusinessContainer<TiposDocumentosCartera> readTiposDocumentosCarteraPagination (string searchText, int begin, int end)
    {
      return getTiposDocumentosCarteraController().readTiposDocumentosCarteraPagination(searchText, begin, end);
    }
    #endregion

    #region countTiposDocumentosCartera(commonAttributes, searchText, dataBaseAccess)
    /// <summary>
    /// Takes the same searchText as the pagination call, so a caller can pair the two for one
    /// filter and get its total from here.
    /// </summary>
    public int countTiposDocumentosCartera (string searchText)
    {
      return getTiposDocumentosCarteraController().countTiposDocumentosCartera(searchText);
    }
    #endregion

    #endregion

    #region TraduccionPendiente

    #region getTraduccionPendienteController()
    /// <summary>
    /// Returns the single TraduccionPendienteController kept in controllersInstances, creating and
    /// registering it on the first call. A second call finds the key and returns the same object.
    /// </summary>
    public TraduccionPendienteController getTraduccionPendienteController()
    {
      // typeof(...).Name gives the simple class name without the namespace, which keeps the key in
      // the same form as the literal keys used by the other accessors. Renaming the class changes
      // this key automatically, while the literal keys must be edited by hand.
      string key = typeof(TraduccionPendienteController).Name;
      // If an object of another type were ever stored under this key, the explicit cast below
      // would throw InvalidCastException instead of returning null.
      if (controllersInstances.Contains(key))
        return (TraduccionPendienteController)controllersInstances[key];
      // Built only when the key is absent, with the facade's dataBaseAccess and commonAttributes
      // as they stand at that moment.
      TraduccionPendienteController controller = new TraduccionPendienteController(dataBaseAccess, commonAttributes);
      // Registering the new controller is what makes every later call reuse it. Without this line,
      // each call would construct a fresh controller.
      controllersInstances.Add(key, controller);
      return controller;
    }
    #endregion

    #region readTraduccionPendiente(frase, codigoIdioma)
    /// <summary>
    /// Looks up a pending translation by the pair of phrase and language code, both forwarded
    /// unchanged.
    /// </summary>
    public TraduccionPendiente readTraduccionPendiente(string frase, string codigoIdioma)
    {
      return getTraduccionPendienteController().readTraduccionPendiente(frase, codigoIdioma);
    }
    #endregion

    #region writeTraduccionPendiente( traduccionPendiente)
    /// <summary>
    /// Writes a single pending translation. The plural method below hands a whole container to the
    /// controller in one call.
    /// </summary>
    public void writeTraduccionPendiente (TraduccionPendiente traduccionPendiente)
    {
      getTraduccionPendienteController().writeTraduccionPendiente(traduccionPendiente);
    }
    #endregion

    #region writeTraduccionesPendientes( traduccionesPendientes)
    /// <summary>
    /// The whole container goes to the controller as one call, so the outcome for a batch that
    /// fails partway is decided there.
    /// </summary>
    public void writeTraduccionesPendientes (BusinessContainer<TraduccionPendiente> traduccionesPendientes)
    {
      getTraduccionPendienteController().writeTraduccionesPendientes(traduccionesPendientes);
    }
    #endregion

    #region readTraduccionesPendientes( searchText, rows)
    /// <summary>
    /// Search over pending translations. As with the other search reads, rows is passed straight
    /// through.
    /// </summary>
    public BusinessContainer<TraduccionPendiente> readTraduccionesPendientes (string searchText, int rows)
    {
      return getTraduccionPendienteController().readTraduccionesPendientes(searchText, rows);
    }
    #endregion
    #endregion

    #region UnidadDeMedida

    #region getUnidadDeMedidaController()
    /// <summary>
    /// Same cache-or-create pattern as the other accessors, under a literal key. The key must stay
    /// unique among all controllersInstances entries, or the cast below would fail for one of the
    /// colliding types.
    /// </summary>
    public UnidadDeMedidaController getUnidadDeMedidaController()
    {
      const string key = "UnidadDeMedidaController";
      if (controllersInstances.Contains(key))
        return (UnidadDeMedidaController)controllersInstances[key];
      // Created at most once per controllersInstances collection, from the facade's current
      // dataBaseAccess and commonAttributes.
      UnidadDeMedidaController controller = new UnidadDeMedidaController(dataBaseAccess, commonAttributes);
      // Storing the instance here means every UnidadDeMedida member below works against this same
      // controller.
      controllersInstances.Add(key, controller);
      return controller;
    }
    #endregion

    #region createUnidadDeMedida()
    /// <summary>
    /// Returns whatever the controller builds. Persisting a UnidadDeMedida is done through the
    /// separate write call that takes an entity.
    /// </summary>
    public UnidadDeMedida createUnidadDeMedida()
    {
      return getUnidadDeMedidaController().createUnidadDeMedida();
    }
    #endregion

    #region existsUnidadDeMedida(codigo)
    /// <summary>
    /// Existence check by code. The entity overload further down reaches the controller through
    /// this method.
    /// </summary>
    public bool existsUnidadDeMedida(string codigo)
    {
      return getUnidadDeMedidaController().existsUnidadDeMedida(codigo);
    }
    #endregion

    #region readUnidadDeMedida(codigo)
    /// <summary>
    /// Reads one UnidadDeMedida by code. A search overload with the same name takes searchText and
    /// rows and returns a container.
    /// </summary>
    public UnidadDeMedida readUnidadDeMedida(string codigo)
    {
      return getUnidadDeMedidaController().readUnidadDeMedida(codigo);
    }
    #endregion

    #region readUnidadDeMedidaByCodeDesc(code, descripcion)
    /// <summary>
    /// Lookup by both code and description, forwarded together. How the two are combined is decided
    /// by the controller.
    /// </summary>
    public UnidadDeMedida readUnidadDeMedidaByCodeDesc(string code, string descripcion)
    {
      return getUnidadDeMedidaController().readUnidadDeMedidaByCodeDesc(code, descripcion);
    }
    #endregion

    #region getUnidadDeMedidaByDesc(searchText, rows)
    /// <summary>
    /// Returns rows as a jagged string array for searches by description.
    /// </summary>
    public string[][] getUnidadDeMedidaByDesc(string searchText, int rows)
    {
      return getUnidadDeMedidaController().getUnidadDeMedidaByDesc(searchText, rows);
    }
    #endregion

    #region updateUnidadDeMedida(unidadDeMedida)
    /// <summary>
    /// Sends the entity to the controller's update operation unchanged.
    /// </summary>
    public void updateUnidadDeMedida(UnidadDeMedida unidadDeMedida)
    {
      getUnidadDeMedidaController().updateUnidadDeMedida(unidadDeMedida);
    }
    #endregion

    #region writeUnidadDeMedida(unidadDeMedida)
    /// <summary>
    /// Sends the entity to the controller's write operation. No existence check is made here
    /// beforehand.
    /// </summary>
    public void writeUnidadDeMedida(UnidadDeMedida unidadDeMedida)
    {
      getUnidadDeMedidaController().writeUnidadDeMedida(unidadDeMedida);
    }
    #endregion

    #region deleteUnidadDeMedida(codigo)
    /// <summary>
    /// Delete by code. The overload below takes the entity instead.
    /// </summary>
    public void deleteUnidadDeMedida(string codigo)
    {
      getUnidadDeMedidaController().deleteUnidadDeMedida(codigo);
    }
    #endregion

    #region deleteUnidadDeMedida(unidadDeMedida)
    /// <summary>
    /// Entity-based delete, chosen by the compiler when a UnidadDeMedida is passed rather than a
    /// string.
    /// </summary>
    public void deleteUnidadDeMedida(UnidadDeMedida unidadDeMedida)
    {
      getUnidadDeMedidaController().deleteUnidadDeMedida(unidadDeMedida);
    }
    #endregion

    #region lockUnidadDeMedida(unidadDeMedida, bUpdate)
    /// <summary>
    /// Returns the LockingResult untouched, so the caller must check whether the lock was obtained.
    /// </summary>
    public LockingResult lockUnidadDeMedida(UnidadDeMedida unidadDeMedida, bool bUpdate)
    {
      return getUnidadDeMedidaController().lockUnidadDeMedida(unidadDeMedida, bUpdate);
    }
    #endregion

    #region readUnidadDeMedida(searchText, rows)
    /// <summary>
    /// Search overload of readUnidadDeMedida. Passing (string, int) selects this method over the
    /// single-code read.
    /// </summary>
    public BusinessContainer<UnidadDeMedida> readUnidadDeMedida(string searchText, int rows)
    {
      return getUnidadDeMedidaController().readUnidadDeMedida(searchText, rows);
    }
    #endregion

    #region getKeysUnidadDeMedida()
    /// <summary>
    /// Returns the key rows exactly as the controller produces them.
    /// </summary>
    public string[][] getKeysUnidadDeMedida()
    {
      return getUnidadDeMedidaController().getKeysUnidadDeMedida();
    }
    #endregion

    #region readUnidadDeMedidaPagination(searchText, begin, end)
    /// <summary>
    /// Paged search. begin and end go through without any range check.
    /// </summary>
    public BusinessContainer<UnidadDeMedida> readUnidadDeMedidaPagination(string searchText, int begin, int end)
    {
      return getUnidadDeMedidaController().readUnidadDeMedidaPagination(searchText, begin, end);
    }
    #endregion

    #region countUnidadDeMedida(searchText)
    /// <summary>
    /// Count for a searchText, usable together with the paged read for the same filter.
    /// </summary>
    public int countUnidadDeMedida(string searchText)
    {
      return getUnidadDeMedidaController().countUnidadDeMedida(searchText);
    }
    #endregion

    #region existsUnidadDeMedida(unidadDeMedida)
    /// <summary>
    /// Unpacks Codigo and reuses the string overload, so any change to that overload applies here
    /// too. A null argument throws NullReferenceException before the controller is reached.
    /// </summary>
    public bool existsUnidadDeMedida(UnidadDeMedida unidadDeMedida)
    {
      return existsUnidadDeMedida(unidadDeMedida.Codigo);
    }

    #endregion

    #endregion

    #region Zona

    #region getZonaController()
    /// <summary>
    /// The fully qualified names bind Zona and its controller to VelvoRia.Core.Comunes. Apart from
    /// the explicit else branch, the logic matches the other accessors: it returns the cached
    /// instance, or creates and registers one.
    /// </summary>
    public VelvoRia.Core.Comunes.ZonaController getZonaController()
    {
      const string key = "ZonaController";
      // Key lookup. A hit returns the stored controller cast back to ZonaController.
      if (controllersInstances.Contains(key))
        return (ZonaController)controllersInstances[key];
      else
      {
        // Only reached on the first request for this key. The new controller receives the facade's
        // dataBaseAccess and commonAttributes.
        ZonaController controller = new ZonaController(dataBaseAccess, commonAttributes);
        // After this line, every Zona member below is served by this one controller.
        controllersInstances.Add(key, controller);
        return controller;
      }
    }
    #endregion

    #region createZona()
    /// <summary>
    /// Returns the controller's new Zona. Storing it needs writeZona.
    /// </summary>
    public VelvoRia.Core.Comunes.Zona createZona()
    {
      return getZonaController().createZona();
    }
    #endregion

    #region existsZona(codigo)
    /// <summary>
    /// Existence check by code, forwarded unchanged.
    /// </summary>
    public bool existsZona(string codigo)
    {
      return getZonaController().existsZona(codigo);
    }
    #endregion

    #region readZona(codigo)
    /// <summary>
    /// Single read by code. The overload taking searchText and rows returns a container.
    /// </summary>
    public VelvoRia.Core.Comunes.Zona readZona(string codigo)
    {
      return getZonaController().readZona(codigo);
    }
    #endregion

    #region updateZona(zona)
    /// <summary>
    /// Update with the whole entity.
    /// </summary>
    public void updateZona(VelvoRia.Core.Comunes.Zona zona)
    {
      getZonaController().updateZona(zona);
    }
    #endregion

    #region writeZona(zona)
    /// <summary>
    /// Write with the whole entity. No existence check is made here.
    /// </summary>
    public void writeZona(VelvoRia.Core.Comunes.Zona zona)
    {
      getZonaController().writeZona(zona);
    }
    #endregion

    #region deleteZona(codigo)
    /// <summary>
    /// Delete by code. The overload below takes the entity.
    /// </summary>
    public void deleteZona(string codigo)
    {
      getZonaController().deleteZona(codigo);
    }
    #endregion

    #region deleteZona(zona)
    public void deleteZona(VelvoRia.Core.Comunes.Zona zona)
    {
      getZonaController().deleteZona(zona);
    }
    #endregion

    #region lockZona(zona, bUpdate)
    /// <summary>
    /// The LockingResult is handed back as is, with bUpdate forwarded.
    /// </summary>
    public LockingResult lockZona(VelvoRia.Core.Comunes.Zona zona, bool bUpdate)
    {
      return getZonaController().lockZona(zona, bUpdate);
    }
    #endregion

    #region readZona(searchText, rows)
    /// <summary>
    /// Search read, selected by the (string, int) argument types.
    /// </summary>
    public BusinessContainer<VelvoRia.Core.Comunes.Zona> readZona(string searchText, int rows)
    {
      return getZonaController().readZona(searchText, rows);
    }
    #endregion

    #region getKeysZona()
    /// <summary>
    /// Key rows straight from the controller.
    /// </summary>
    public string[][] getKeysZona()
    {
      return getZonaController().getKeysZona();
    }
    #endregion

    #endregion


    #region CentroCostos

    #region getCentroCostosController()
    /// <summary>
    /// One CentroCostosController is cached under this key and serves every CentroCostos, N2, N3
    /// and N4 member in this class, so state kept by the controller is shared across all four
    /// levels.
    /// </summary>
    public CentroCostosController getCentroCostosController()
    {
      const string key = "CentroCostosController";
      if (controllersInstances.Contains(key))
        return (CentroCostosController)controllersInstances[key];
      else
      {
        // Created once, on the first request for any cost-centre level.
        CentroCostosController controller = new CentroCostosController(dataBaseAccess, commonAttributes);
        controllersInstances.Add(key, controller);
        return controller;
      }
    }
    #endregion

    #region createCentroCostos()
    /// <summary>
    /// Level-one creation. The lower levels use their own create methods on the same controller.
    /// </summary>
    public CentroCostos createCentroCostos()
    {
      return getCentroCostosController().createCentroCostos();
    }
    #endregion

    #region existsCentroCostos(codPrimerNivel)
    /// <summary>
    /// A level-one cost centre is identified by the single code codPrimerNivel.
    /// </summary>
    public bool existsCentroCostos(string codPrimerNivel)
    {
      return getCentroCostosController().existsCentroCostos(codPrimerNivel);
    }
    #endregion

    #region readCentroCostos(codPrimerNivel)
    /// <summary>
    /// Reads the level-one entry for one codPrimerNivel.
    /// </summary>
    public CentroCostos readCentroCostos(string codPrimerNivel)
    {
      return getCentroCostosController().readCentroCostos(codPrimerNivel);
    }
    #endregion

    #region readCentroCostos(searchText, rows)
    /// <summary>
    /// Search over level-one entries, selected by the (string, int) arguments.
    /// </summary>
    public BusinessContainer<CentroCostos> readCentroCostos(string searchText, int rows)
    {
      return getCentroCostosController().readCentroCostos(searchText, rows);
    }
    /// <summary>
    /// Filters by usuario. The matching rule lives in the controller, since the value is forwarded
    /// unchanged.
    /// </summary>
    public BusinessContainer<CentroCostos> readCentroCostosByUser(string usuario)
    {
      return getCentroCostosController().readCentroCostosByUser(usuario);
    }
    #endregion

    #region getCentroCostosByDesc(searchText, rows)
    /// <summary>
    /// Returns level-one rows by description as a jagged string array.
    /// </summary>
    public string[][] getCentroCostosByDesc(string searchText, int rows)
    {
      return getCentroCostosController().getCentroCostosByDesc(searchText, rows);
    }
    #endregion

    #region updateCentroCostos(centroCostos)
    /// <summary>
    /// Update of a level-one entity.
    /// </summary>
    public void updateCentroCostos(CentroCostos centroCostos)
    {
      getCentroCostosController().updateCentroCostos(centroCostos);
    }
    #endregion

    #region writeCentroCostos(centroCostos)
    /// <summary>
    /// Write of a level-one entity. No existence check is made here.
    /// </summary>
    public void writeCentroCostos(CentroCostos centroCostos)
    {
      getCentroCostosController().writeCentroCostos(centroCostos);
    }
    #endregion

    #region deleteCentroCostos(codPrimerNivel)
    /// <summary>
    /// Delete by codPrimerNivel. What happens to lower levels under that code is decided by the
    /// controller.
    /// </summary>
    public void deleteCentroCostos(string codPrimerNivel)
    {
      getCentroCostosController().deleteCentroCostos(codPrimerNivel);
    }
    #endregion

    #region deleteCentroCostos(centroCostos)
    /// <summary>
    /// Entity-based delete, chosen when a CentroCostos is passed.
    /// </summary>
    public void deleteCentroCostos(CentroCostos centroCostos)
    {
      getCentroCostosController().deleteCentroCostos(centroCostos);
    }
    #endregion

    #endregion

    #region CentroCostosN2

    #region createCentroCostosN2()
    /// <summary>
    /// Level two has no accessor of its own and goes through the shared CentroCostosController.
    /// </summary>
    public CentroCostosN2 createCentroCostosN2()
    {
      return getCentroCostosController().createCentroCostosN2();

    }
    #endregion

    #region existsCentroCostosN2(codPrimerNivel, codNivel2)
    /// <summary>
    /// A level-two entry is keyed by its parent code plus its own code. ("A", "01") and ("B", "01")
    /// are therefore different entries.
    /// </summary>
    public bool existsCentroCostosN2(string codPrimerNivel, string codNivel2)
    {
      return getCentroCostosController().existsCentroCostosN2(codPrimerNivel, codNivel2);
    }
    #endregion

    #region readCentroCostosN2(codPrimerNivel, codNivel2)
    /// <summary>
    /// Single read needing both codes. The one-argument overload below returns all entries under a
    /// parent.
    /// </summary>
    public CentroCostosN2 readCentroCostosN2(string codPrimerNivel, string codNivel2)
    {
      return getCentroCostosController().readCentroCostosN2(codPrimerNivel, codNivel2);
    }
    #endregion

    #region getCentroCostosN2ByDesc(searchText, rows)
    /// <summary>
    /// Description search over level-two entries.
    /// </summary>
    public string[][] getCentroCostosN2ByDesc(string searchText, int rows)
    {
      return getCentroCostosController().getCentroCostosN2ByDesc(searchText, rows);
    }
    #endregion

    #region updateCentroCostosN2(centroCostosN2)
    /// <summary>
    /// Update of a level-two entity.
    /// </summary>
    public void updateCentroCostosN2(CentroCostosN2 centroCostosN2)
    {
      getCentroCostosController().updateCentroCostosN2(centroCostosN2);
    }
    #endregion

    #region writeCentroCostosN2(centroCostosN2)
    /// <summary>
    /// Write of a level-two entity.
    /// </summary>
    public void writeCentroCostosN2(CentroCostosN2 centroCostosN2)
    {
      getCentroCostosController().writeCentroCostosN2(centroCostosN2);
    }
    #endregion

    #region deleteCentroCostosN2(codPrimerNivel, codNivel2)
    /// <summary>
    /// Delete by the two-part key.
    /// </summary>
    public void deleteCentroCostosN2(string codPrimerNivel, string codNivel2)
    {
      getCentroCostosController().deleteCentroCostosN2(codPrimerNivel, codNivel2);
    }
    #endregion

    #region deleteCentroCostosN2(centroCostosN2)
    /// <summary>
    /// Entity-based level-two delete.
    /// </summary>
    public void deleteCentroCostosN2(CentroCostosN2 centroCostosN2)
    {
      getCentroCostosController().deleteCentroCostosN2(centroCostosN2);
    }
    #endregion

    #region readCentroCostosN2(codPrimerNivel)
    /// <summary>
    /// Passing only codPrimerNivel selects this overload, which returns a container of level-two
    /// entries rather than one entity.
    /// </summary>
    public BusinessContainer<CentroCostosN2> readCentroCostosN2(string codPrimerNivel)
    {
      return getCentroCostosController().readCentroCostosN2(codPrimerNivel);

    }
    #endregion

    #region getKeysCentroCostosN2()
    /// <summary>
    /// Key rows for level two.
    /// </summary>
    public string[][] getKeysCentroCostosN2()
    {
      return getCentroCostosController().getKeysCentroCostosN2();
    }
    #endregion

    #endregion

    #region CentroCostosN3

    #region createCentroCostosN3()
    /// <summary>
    /// Level-three creation through the shared cost-centre controller.
    /// </summary>
    public CentroCostosN3 createCentroCostosN3()
    {
      return getCentroCostosController().createCentroCostosN3();
    }
    #endregion

    #region existsCentroCostosN3(codPrimerNivel, codNivel2, codNivel3)
    /// <summary>
    /// A level-three key needs three codes in order: level one, level two, level three. All three
    /// are strings, so the compiler cannot catch a swap.
    /// </summary>
    public bool existsCentroCostosN3(string codPrimerNivel, string codNivel2, string codNivel3)
    {
      return getCentroCostosController().existsCentroCostosN3(codPrimerNivel, codNivel2, codNivel3);
    }
    #endregion

    #region readCentroCostosN3(codPrimerNivel, codNivel2, codNivel3)
    /// <summary>
    /// Single read by the full three-part key.
    /// </summary>
    public CentroCostosN3 readCentroCostosN3(string codPrimerNivel, string codNivel2, string codNivel3)
    {
      return getCentroCostosController().readCentroCostosN3(codPrimerNivel, codNivel2, codNivel3);
    }
    #endregion

    #region getCentroCostosN3ByDesc(searchText, rows)
    /// <summary>
    /// Description search over level-three entries.
    /// </summary>
    public string[][] getCentroCostosN3ByDesc(string searchText, int rows)
    {
      return getCentroCostosController().getCentroCostosN3ByDesc(searchText, rows);
    }
    #endregion

    #region updateCentroCostosN3(centroCostosN3)
    /// <summary>
    /// Update of a level-three entity.
    /// </summary>
    public void updateCentroCostosN3(CentroCostosN3 centroCostosN3)
    {
      getCentroCostosController().updateCentroCostosN3(centroCostosN3);
    }
    #endregion

    #region writeCentroCostosN3(centroCostosN3)
    /// <summary>
    /// Write of a level-three entity.
    /// </summary>
    public void writeCentroCostosN3(CentroCostosN3 centroCostosN3)
    {
      getCentroCostosController().writeCentroCostosN3(centroCostosN3);
    }
    #endregion

    #region deleteCentroCostosN3(codPrimerNivel, codNivel2, codNivel3)
    /// <summary>
    /// Delete by the three-part key, with codes in the same order as the read.
    /// </summary>
    public void deleteCentroCostosN3(string codPrimerNivel, string codNivel2, string codNivel3)
    {
      getCentroCostosController().deleteCentroCostosN3(codPrimerNivel, codNivel2, codNivel3);
    }
    #endregion

    #region deleteCentroCostosN3(centroCostosN3)
    /// <summary>
    /// Entity-based level-three delete.
    /// </summary>
    public void deleteCentroCostosN3(CentroCostosN3 centroCostosN3)
    {
      getCentroCostosController().deleteCentroCostosN3(centroCostosN3);
    }
    #endregion

    #region readCentroCostosN3(codPrimerNivel, codNivel2)
    /// <summary>
    /// Two codes select this overload, which returns the level-three entries under that level-two
    /// parent.
    /// </summary>
    public BusinessContainer<CentroCostosN3> readCentroCostosN3(string codPrimerNivel, string codNivel2)
    {
      return getCentroCostosController().readCentroCostosN3(codPrimerNivel, codNivel2);
    }
    #endregion

    #region getKeysCentroCostosN3()
    /// <summary>
    /// Key rows for level three.
    /// </summary>
    public string[][] getKeysCentroCostosN3()
    {
      return getCentroCostosController().getKeysCentroCostosN3();
    }
    #endregion

    #endregion

    #region CentroCostosN4

    #region createCentroCostosN4()
    /// <summary>
    /// Level-four creation through the same shared controller.
    /// </summary>
    public CentroCostosN4 createCentroCostosN4()
    {
      return getCentroCostosController().createCentroCostosN4();
    }
    #endregion

    #region existsCentroCostosN4(codPrimerNivel, codNivel2, codNivel3, codNivel4)
    /// <summary>
    /// Four string codes, from level one to level four. Argument order must match the hierarchy.
    /// </summary>
    public bool existsCentroCostosN4(string codPrimerNivel, string codNivel2, string codNivel3, string codNivel4)
    {
      return getCentroCostosController().existsCentroCostosN4(codPrimerNivel, codNivel2, codNivel3, codNivel4);
    }
    #endregion

    #region readCentroCostosN4(codPrimerNivel, codNivel2, codNivel3, codNivel4)
    /// <summary>
    /// Single read by the full four-part key.
    /// </summary>
    public CentroCostosN4 readCentroCostosN4(string codPrimerNivel, string codNivel2, string codNivel3, string codNivel4)
    {
      return getCentroCostosController().readCentroCostosN4(codPrimerNivel, codNivel2, codNivel3, codNivel4);
    }
    #endregion

    #region getCentroCostosN4ByDesc(searchText, rows)
    /// <summary>
    /// Description search over level-four entries.
    /// </summary>
    public string[][] getCentroCostosN4ByDesc(string searchText, int rows)
    {
      return getCentroCostosController().getCentroCostosN4ByDesc(searchText, rows);
    }
    #endregion

    #region updateCentroCostosN4(centroCostosN4)
    /// <summary>
    /// Update of a level-four entity.
    /// </summary>
    public void updateCentroCostosN4(CentroCostosN4 centroCostosN4)
    {
      getCentroCostosController().updateCentroCostosN4(centroCostosN4);
    }
    #endregion

    #region writeCentroCostosN4(centroCostosN4)
    /// <summary>
    /// Write of a level-four entity.
    /// </summary>
    public void writeCentroCostosN4(CentroCostosN4 centroCostosN4)
    {
      getCentroCostosController().writeCentroCostosN4(centroCostosN4);
    }
    #endregion

    #region deleteCentroCostosN4(codPrimerNivel, codNivel2, codNivel3, codNivel4)
    /// <summary>
    /// Delete by the four-part key.
    /// </summary>
    public void deleteCentroCostosN4(string codPrimerNivel, string codNivel2, string codNivel3, string codNivel4)
    {
      getCentroCostosController().deleteCentroCostosN4(codPrimerNivel, codNivel2, codNivel3, codNivel4);
    }
    #endregion

    #region deleteCentroCostosN4(centroCostosN4)
    /// <summary>
    /// Entity-based level-four delete.
    /// </summary>
    public void deleteCentroCostosN4(CentroCostosN4 centroCostosN4)
    {
      getCentroCostosController().deleteCentroCostosN4(centroCostosN4);
    }
    #endregion

    #region readCentroCostosN4(codPrimerNivel, codNivel2, codNivel3)
    /// <summary>
    /// Three codes select this overload, which returns the level-four entries under that
    /// level-three parent.
    /// </summary>
    public BusinessContainer<CentroCostosN4> readCentroCostosN4(string codPrimerNivel, string codNivel2, string codNivel3)
    {
      return getCentroCostosController().readCentroCostosN4(codPrimerNivel, codNivel2, codNivel3);
    }
    #endregion

    #region getKeysCentroCostosN4()
    /// <summary>
    /// Key rows for level four.
    /// </summary>
    public string[][] getKeysCentroCostosN4()
    {
      return getCentroCostosController().getKeysCentroCostosN4();
    }
    #endregion

    #endregion

    #region InformesContables.CuentasAnuales

    #region InformesCuentasAnualesController
    /// <summary>
    /// Caches one ConfigInformeController under the key "ConfigInformeController". That single
    /// instance serves the ConfigInforme, NodoInforme, CuentaInforme, TotalInforme and
    /// CuentasEspecialesInforme members below.
    /// </summary>
    public ConfigInformeController getConfigInformeController()
    {
      const string key = "ConfigInformeController";
      if (controllersInstances.Contains(key))
        return (ConfigInformeController)controllersInstances[key];
      // Created on the first request for any report member, from the facade's dataBaseAccess and
      // commonAttributes.
      ConfigInformeController controller = new ConfigInformeController(dataBaseAccess, commonAttributes);
      controllersInstances.Add(key, controller);
      return controller;
    }
    #endregion

    #region createConfigInforme()
    /// <summary>
    /// Returns the controller's new ConfigInforme. Storing it goes through writeConfigInforme.
    /// </summary>
    public ConfigInforme createConfigInforme()
    {
      return getConfigInformeController().createConfigInforme();
    }
    #endregion

    #region existsConfigInforme(idInforme)
    /// <summary>
    /// Reports are identified by a numeric idInforme.
    /// </summary>
    public bool existsConfigInforme(long idInforme)
    {
      return getConfigInformeController().existsConfigInforme(idInforme);
    }
    #endregion

    #region readConfigInforme(idInforme)
    /// <summary>
    /// Single read by idInforme.
    /// </summary>
    public ConfigInforme readConfigInforme(long idInforme)
    {
      return getConfigInformeController().readConfigInforme(idInforme);
    }
    #endregion

    #region getConfigInformeByDesc(searchText, rows)
    /// <summary>
    /// Description search returning a jagged string array.
    /// </summary>
    public string[][] getConfigInformeByDesc(string searchText, int rows)
    {
      return getConfigInformeController().getConfigInformeByDesc(searchText, rows);
    }
    #endregion

    #region updateConfigInforme(informesCuentasAnuales)
    /// <summary>
    /// Update of a report configuration.
    /// </summary>
    public void updateConfigInforme(ConfigInforme configInforme)
    {
      getConfigInformeController().updateConfigInforme(configInforme);
    }
    #endregion

    #region writeConfigInforme(informesCuentasAnuales)
    /// <summary>
    /// Write of a report configuration.
    /// </summary>
    public void writeConfigInforme(ConfigInforme configInforme)
    {
      getConfigInformeController().writeConfigInforme(configInforme);
    }
    #endregion

    #region deleteConfigInforme(idInforme)
    /// <summary>
    /// Delete by idInforme. What happens to the report's nodes, accounts and totals is decided by
    /// the controller.
    /// </summary>
    public void deleteConfigInforme(long idInforme)
    {
      getConfigInformeController().deleteConfigInforme(idInforme);
    }
    #endregion

    #region getCantidadCuentas(IdInforme)
    /// <summary>
    /// Returns the controller's integer count for the report.
    /// </summary>
    public int getCantidadCuentas(long IdInforme)
    {
      return getConfigInformeController().getCantidadCuentas(IdInforme);
    }
    #endregion
    #region getSearchInformes(searchText, rows)
    /// <summary>
    /// Report search without a company filter.
    /// </summary>
    public string[][] getSearchInformes(string searchText, int rows)
    {
      return getConfigInformeController().getSearchInformes(searchText, rows);
    }
    #endregion
    #region getSearchInformesByEmpresa(searchText, rows, sEmibcod)
    /// <summary>
    /// Same search with the company code sEmibcod added and forwarded unchanged.
    /// </summary>
    public string[][] getSearchInformesByEmpresa(string searchText, int rows, string sEmibcod)
    {
      return getConfigInformeController().getSearchInformesByEmpresa(searchText, rows, sEmibcod);
    }
    #endregion
    #region existeRelacionEmpresaConfigInforme(IdInforme, sEmibCod)
    /// <summary>
    /// Returns true or false as decided by the controller for the pair of report id and company
    /// code.
    /// </summary>
    public bool existeRelacionEmpresaConfigInforme(long IdInforme, string sEmibCod)
    {
      return getConfigInformeController().existeRelacionEmpresaConfigInforme(IdInforme, sEmibCod);
    }
    #endregion
    #region generarTotalesConfigInforme(objconfigInforme, sEmibcod, sEjercicio, fDesde, fHasta)
    /// <summary>
    /// Forwards company, exercise and the fDesde to fHasta range as given. No check is made here
    /// that fDesde precedes fHasta, and the returned int comes straight from the controller.
    /// </summary>
    public int generarTotalesConfigInforme(ConfigInforme objconfigInforme, string sEmibcod, string sEjercicio, DateTime fDesde, DateTime fHasta)
    {
      return getConfigInformeController().generarTotalesConfigInforme(objconfigInforme, sEmibcod, sEjercicio, fDesde, fHasta);
    }
    #endregion
    #region generarXmlFromConfigInforme(objConfigInforme)
    /// <summary>
    /// Builds an XmlDocument from the report. Unlike the totals call, it receives no company,
    /// exercise or date range.
    /// </summary>
    public System.Xml.XmlDocument generarXmlFromConfigInforme(ConfigInforme objConfigInforme)
    {
      return getConfigInformeController().generarXmlFromConfigInforme(objConfigInforme);
    }
    #endregion
    #region generarDataSetFromConfigInforme(objConfigInforme)
    /// <summary>
    /// DataSet built from the report object alone.
    /// </summary>
    public DataSet generarDataSetFromConfigInforme(ConfigInforme objConfigInforme)
    {
      return getConfigInformeController().generarDataSetFromConfigInforme(objConfigInforme);
    }
    #endregion
    #region generarDataSetReportConfigInforme(objConfigInforme)
    /// <summary>
    /// A second DataSet variant, also built from the report object alone.
    /// </summary>
    public DataSet generarDataSetReportConfigInforme(ConfigInforme objConfigInforme)
    {
      return getConfigInformeController().generarDataSetReportConfigInforme(objConfigInforme);
    }
    #endregion
    #region generarDataSetCtasSinConfigInforme(objInforme, sCodEmpresa, sEjercicio, fIni, fFin) ;
    /// <summary>
    /// Like generarTotalesConfigInforme, it takes company, exercise and a date range, here named
    /// fIni and fFin.
    /// </summary>
    public DataSet generarDataSetCtasSinConfigInforme(ConfigInforme objInforme, string sCodEmpresa, string sEjercicio, DateTime fIni, DateTime fFin)
    {
      return getConfigInformeController().generarDataSetCtasSinConfigInforme(objInforme, sCodEmpresa, sEjercicio, fIni, fFin);
    }

    #endregion
    #region generarDataSetCtasOtroMaestro(objInforme)
    /// <summary>
    /// DataSet built from the report object alone.
    /// </summary>
    public DataSet generarDataSetCtasOtroMaestro(ConfigInforme objInforme)
    {
      return getConfigInformeController().generarDataSetCtasOtroMaestro(objInforme);
    }
    #endregion


    #endregion

    #region NodoInforme
    #region createNodoInforme(IdInforme, IdNodoPadre)
    /// <summary>
    /// Unlike the other create methods, it takes the report and parent node ids so the controller
    /// can place the new node.
    /// </summary>
    public NodoInforme createNodoInforme(long IdInforme, long IdNodoPadre)
    {
      return getConfigInformeController().createNodoInforme(IdInforme, IdNodoPadre);
    }
    #endregion
    #region existsNodoInforme(idInforme, idNodo)
    /// <summary>
    /// A node is identified by the pair (idInforme, idNodo). Both are long, so swapping them
    /// compiles without error.
    /// </summary>
    public bool existsNodoInforme(long idInforme, long idNodo)
    {
      return getConfigInformeController().existsNodoInforme(idInforme, idNodo);
    }
    #endregion

    #region readNodoInforme(idInforme, idNodo)
    /// <summary>
    /// Single read by the node pair.
    /// </summary>
    public NodoInforme readNodoInforme(long idInforme, long idNodo)
    {
      return getConfigInformeController().readNodoInforme(idInforme, idNodo);
    }
    #endregion

    #region updateNodoInforme(nodoInforme)
    /// <summary>
    /// Update of a node entity.
    /// </summary>
    public void updateNodoInforme(NodoInforme nodoInforme)
    {
      getConfigInformeController().updateNodoInforme(nodoInforme);
    }
    #endregion

    #region writeNodoInforme(nodoInforme)
    /// <summary>
    /// Write of a node entity. The parameter is named objNodo while the region title says
    /// nodoInforme.
    /// </summary>
    public void writeNodoInforme(NodoInforme objNodo)
    {
      getConfigInformeController().writeNodoInforme(objNodo);
    }
    #endregion

    #region deleteNodoInforme(idInforme, idNodo)
    /// <summary>
    /// Delete by the node pair.
    /// </summary>
    public void deleteNodoInforme(long idInforme, long idNodo)
    {
      getConfigInformeController().deleteNodoInforme(idInforme, idNodo);
    }
    #endregion
    #region getMinOrdenInternoNodoInforme(idInforme, idNodo)
    /// <summary>
    /// Minimum internal order value for the node, as computed by the controller.
    /// </summary>
    public int getMinOrdenInternoNodoInforme(long idInforme, long idNodo)
    {
      return getConfigInformeController().getMinOrdenInternoNodoInforme(idInforme, idNodo);
    }
    #endregion

    #region getMaxOrdenInternoNodoInforme(idInforme, idNodo)
    /// <summary>
    /// Maximum internal order value for the node, the counterpart of the minimum above.
    /// </summary>
    public int getMaxOrdenInternoNodoInforme(long idInforme, long idNodo)
    {
      return getConfigInformeController().getMaxOrdenInternoNodoInforme(idInforme, idNodo);
    }
    #endregion

    #region recalcularOrdenesNodoInforme(idInforme, idNodo)
    /// <summary>
    /// Asks the controller to recalculate the ordering for the node. Nothing is returned, so the
    /// effect is only visible by reading back.
    /// </summary>
    public void recalcularOrdenesNodoInforme(long idInforme, long idNodo)
    {
      getConfigInformeController().recalcularOrdenesNodoInforme(idInforme, idNodo);
    }
    #endregion
    #endregion

    #region CuentaInforme

    #region createCuentaInforme()
    /// <summary>
    /// Takes no ids. The caller fills in report, node and account before writing.
    /// </summary>
    public CuentaInforme createCuentaInforme()
    {
      return getConfigInformeController().createCuentaInforme();
    }
    #endregion

    #region existsCuentaInforme(idInforme, idNodo, cuentaContable)
    /// <summary>
    /// An account entry is keyed by report, node and the account string cuentaContable.
    /// </summary>
    public bool existsCuentaInforme(long idInforme, long idNodo, string cuentaContable)
    {
      return getConfigInformeController().existsCuentaInforme(idInforme, idNodo, cuentaContable);
    }
    #endregion

    #region readCuentaInforme(idInforme, idNodo, cuentaContable)
    /// <summary>
    /// Single read by the three-part key.
    /// </summary>
    public CuentaInforme readCuentaInforme(long idInforme, long idNodo, string cuentaContable)
    {
      return getConfigInformeController().readCuentaInforme(idInforme, idNodo, cuentaContable);
    }
    #endregion

    #region updateCuentaInforme(cuentaInforme)
    /// <summary>
    /// Update of an account entry.
    /// </summary>
    public void updateCuentaInforme(CuentaInforme cuentaInforme)
    {
      getConfigInformeController().updateCuentaInforme(cuentaInforme);
    }
    #endregion

    #region writeCuentaInforme(cuentaInforme)
    /// <summary>
    /// Write of an account entry.
    /// </summary>
    public void writeCuentaInforme(CuentaInforme cuentaInforme)
    {
      getConfigInformeController().writeCuentaInforme(cuentaInforme);
    }
    #endregion

    #region deleteCuentaInforme(idInforme, idNodo, cuentaContable)
    /// <summary>
    /// Delete by the three-part key.
    /// </summary>
    public void deleteCuentaInforme(long idInforme, long idNodo, string cuentaContable)
    {
      getConfigInformeController().deleteCuentaInforme(idInforme, idNodo, cuentaContable);
    }
    #endregion

    #region deleteCuentaInforme(cuentaInforme)
    /// <summary>
    /// Entity-based delete, chosen when a CuentaInforme is passed.
    /// </summary>
    public void deleteCuentaInforme(CuentaInforme cuentaInforme)
    {
      getConfigInformeController().deleteCuentaInforme(cuentaInforme);
    }
    #endregion
    #region getCuentasNodoInforme(idInforme,IdNodo,sMaestroCuentas)
    /// <summary>
    /// Lists the node's accounts for the given sMaestroCuentas, all forwarded unchanged.
    /// </summary>
    public BusinessContainer<CuentaInforme> getCuentasNodoInforme(long idInforme, long IdNodo, string sMaestroCuentas)
    {
      return getConfigInformeController().getCuentasNodoInforme(idInforme, IdNodo, sMaestroCuentas);
    }
    #endregion
    #region getCuentasYaAsignadasInforme(long idInforme, string cuentaContable)
    /// <summary>
    /// Finds entries already assigned in the report for cuentaContable. No comparison is made here.
    /// </summary>
    public BusinessContainer<CuentaInforme> getCuentasYaAsignadasInforme(long idInforme, string cuentaContable)
    {
      return getConfigInformeController().getCuentasYaAsignadasInforme(idInforme, cuentaContable);
    }
    #endregion
    #region getCuentasMismoPrefijoInforme(long idInforme, string cuentaContable)
    /// <summary>
    /// Same inputs as the previous method. The prefix matching is done entirely by the controller.
    /// </summary>
    public BusinessContainer<CuentaInforme> getCuentasMismoPrefijoInforme(long idInforme, string cuentaContable)
    {
      return getConfigInformeController().getCuentasMismoPrefijoInforme(idInforme, cuentaContable);
    }
    #endregion
    #region getCuentasLargoMenorMismoPrefijoInforme(long idInforme, string cuentaContable)
    /// <summary>
    /// Also keyed on report and account string. The length and prefix comparison happens in the
    /// controller.
    /// </summary>
    public BusinessContainer<CuentaInforme> getCuentasLargoMenorMismoPrefijoInforme(long idInforme, string cuentaContable)
    {
      return getConfigInformeController().getCuentasLargoMenorMismoPrefijoInforme(idInforme, cuentaContable);
    }
    #endregion
    #region LockCuentaInforme(CuentaInforme objParam, bool bUpdate)
    /// <summary>
    /// Returns the controller's LockingResult unchanged.
    /// </summary>
    public LockingResult LockCuentaInforme(CuentaInforme objParam, bool bUpdate)
    {
      return getConfigInformeController().LockCuentaInforme(objParam, bUpdate);
    }
    /// <summary>
    /// Receives no CuentaInforme, so releasing relies on this call reaching the same cached
    /// controller instance that performed LockCuentaInforme.
    /// </summary>
    public void ReleaseCuentaInforme(bool bCommitParam, bool bLockingResult)
    {
      getConfigInformeController().ReleaseCuentaInforme(bCommitParam, bLockingResult);
    }
    #endregion

    #endregion

    #region TotalInforme

    #region createTotalInforme()
    /// <summary>
    /// Returns a new total entry from the controller.
    /// </summary>
    public TotalInforme createTotalInforme()
    {
      return getConfigInformeController().createTotalInforme();
    }
    #endregion

    #region existsTotalInforme(idInforme, idNodo, idNodoTotal)
    /// <summary>
    /// A total is keyed by three longs: report, node and total node. Swapped arguments still
    /// compile, so order must match the signature.
    /// </summary>
    public bool existsTotalInforme(long idInforme, long idNodo, long idNodoTotal)
    {
      return getConfigInformeController().existsTotalInforme(idInforme, idNodo, idNodoTotal);
    }
    #endregion

    #region readTotalInforme(idInforme, idNodo, idNodoTotal)
    /// <summary>
    /// Single read by the three-long key.
    /// </summary>
    public TotalInforme readTotalInforme(long idInforme, long idNodo, long idNodoTotal)
    {
      return getConfigInformeController().readTotalInforme(idInforme, idNodo, idNodoTotal);
    }
    #endregion

    #region updateTotalInforme(totalInforme)
    /// <summary>
    /// Update of a total entry.
    /// </summary>
    public void updateTotalInforme(TotalInforme totalInforme)
    {
      getConfigInformeController().updateTotalInforme(totalInforme);
    }
    #endregion

    #region writeTotalInforme(totalInforme)
    /// <summary>
    /// Write of a total entry. Nothing here calls formaCicloTotalInforme first.
    /// </summary>
    public void writeTotalInforme(TotalInforme totalInforme)
    {
      getConfigInformeController().writeTotalInforme(totalInforme);
    }
    #endregion

    #region deleteTotalInforme(idInforme, idNodo, idNodoTotal)
    /// <summary>
    /// Delete by the three-long key, in the same order as the read.
    /// </summary>
    public void deleteTotalInforme(long idInforme, long idNodo, long idNodoTotal)
    {
      getConfigInformeController().deleteTotalInforme(idInforme, idNodo, idNodoTotal);
    }
    #endregion

    #region deleteTotalInforme(totalInforme)
    /// <summary>
    /// Entity-based delete.
    /// </summary>
    public void deleteTotalInforme(TotalInforme objTotalInforme)
    {
      getConfigInformeController().deleteTotalInforme(objTotalInforme);
    }
    #endregion
    #region esNodoSobrinoInforme(IdInforme, IdNodo, IdNodoSobrino)
    /// <summary>
    /// Three longs again. The answer is the controller's boolean, passed back unchanged.
    /// </summary>
    public bool esNodoSobrinoInforme(long IdInforme, long IdNodo, long IdNodoSobrino)
    {
      return getConfigInformeController().esNodoSobrinoInforme(IdInforme, IdNodo, IdNodoSobrino);
    }
    #endregion

    #region getTotalesNodoInforme(IdInforme, IdNodo)
    /// <summary>
    /// Lists the totals attached to a node as a container.
    /// </summary>
    public BusinessContainer<TotalInforme> getTotalesNodoInforme(long IdInforme, long IdNodo)
    {
      return getConfigInformeController().getTotalesNodoInforme(IdInforme, IdNodo);
    }
    #endregion

    #region formaCicloTotalInforme(idInforme, idNodo, iNodoTotal)
    /// <summary>
    /// The third argument is named iNodoTotal but fills the same position as idNodoTotal elsewhere.
    /// The boolean is returned without caching.
    /// </summary>
    public bool formaCicloTotalInforme(long idInforme, long idNodo, long iNodoTotal)
    {
      return getConfigInformeController().formaCicloTotalInforme(idInforme, idNodo, iNodoTotal);
    }
    #endregion
    #endregion

    #region CuentasEspecialesCuentasAnuales

    #region createCuentasEspecialesInforme()
    /// <summary>
    /// Special-account entries also go through the shared ConfigInformeController.
    /// </summary>
    public CuentasEspecialesInforme createCuentasEspecialesInforme()
    {
      return getConfigInformeController().createCuentasEspecialesInforme();
    }
    #endregion

    #region existsCuentasEspecialesInforme(codigo, cuenta)
    /// <summary>
    /// Keyed by a numeric codigo plus the account string cuenta.
    /// </summary>
    public bool existsCuentasEspecialesInforme(long codigo, string cuenta)
    {
      return getConfigInformeController().existsCuentasEspecialesInforme(codigo, cuenta);
    }
    #endregion

    #region readCuentasEspecialesInforme(codigo, cuenta)
    /// <summary>
    /// With (long, string) arguments the compiler picks this single read, while ("572", 20) would
    /// reach the search overload below.
    /// </summary>
    public CuentasEspecialesInforme readCuentasEspecialesInforme(long codigo, string cuenta)
    {
      return getConfigInformeController().readCuentasEspecialesInforme(codigo, cuenta);
    }
    #endregion

    #region updateCuentasEspecialesInforme(informesCuentasEspeciales)
    /// <summary>
    /// Update of a special-account entry.
    /// </summary>
    public void updateCuentasEspecialesInforme(CuentasEspecialesInforme informesCuentasEspeciales)
    {
      getConfigInformeController().updateCuentasEspecialesInforme(informesCuentasEspeciales);
    }
    #endregion

    #region writeCuentasEspecialesInforme(informesCuentasEspeciales)
    /// <summary>
    /// Write of a special-account entry.
    /// </summary>
    public void writeCuentasEspecialesInforme(CuentasEspecialesInforme informesCuentasEspeciales)
    {
      getConfigInformeController().writeCuentasEspecialesInforme(informesCuentasEspeciales);
    }
    #endregion

    #region deleteCuentasEspecialesInforme(codigo, cuenta)
    /// <summary>
    /// Delete by codigo and cuenta.
    /// </summary>
    public void deleteCuentasEspecialesInforme(long codigo, string cuenta)
    {
      getConfigInformeController().deleteCuentasEspecialesInforme(codigo, cuenta);
    }
    #endregion

    #region deleteCuentasEspecialesInforme(informesCuentasEspeciales)
    /// <summary>
    /// Entity-based delete.
    /// </summary>
    public void deleteCuentasEspecialesInforme(CuentasEspecialesInforme informesCuentasEspeciales)
    {
      getConfigInformeController().deleteCuentasEspecialesInforme(informesCuentasEspeciales);
    }
    #endregion

    #region lockCuentasEspecialesInforme(informesCuentasEspeciales, bUpdate)
    /// <summary>
    /// LockingResult returned as is, with bUpdate forwarded.
    /// </summary>
    public LockingResult lockCuentasEspecialesInforme(CuentasEspecialesInforme informesCuentasEspeciales, bool bUpdate)
    {
      return getConfigInformeController().lockCuentasEspecialesInforme(informesCuentasEspeciales, bUpdate);
    }
    #endregion

    #region readCuentasEspecialesInforme(searchText, rows)
    /// <summary>
    /// Search read selected by the (string, int) argument types.
    /// </summary>
    public BusinessContainer<CuentasEspecialesInforme> readCuentasEspecialesInforme(string searchText, int rows)
    {
      return getConfigInformeController().readCuentasEspecialesInforme(searchText, rows);
    }
    #endregion

    #endregion
  }
}
