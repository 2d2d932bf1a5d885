/*
 * Gives callers one facade over a set of reference-table controllers (document ranges,
 * representatives, withholdings and their province rows, series, IPC table, rates, stamps, file
 * types, exchange rates, qualification types, IVA types and portfolio document types). Each public
 * method forwards its arguments unchanged to one controller and returns that controller's result
 * as is. Controllers come from the shared controllersInstances collection: a getXController method
 * builds the controller on first use with this facade's dataBaseAccess and commonAttributes,
 * stores it under a fixed string key, and returns the stored instance on later calls. Because of
 * that cache, every call for one entity family on the same facade reaches the same controller
 * object.
 */
using System;
using System.Resources;
using System.Xml.XPath;
using VelvoRia.Core.Comunes;
using VelvoRia.Utils.Enums;
using VelvoRia.Persistence.Access;
using System.Security.Cryptography;
using System.Web.Mail;
using VelvoRia.Utils;


namespace VelvoRia.Core.Instances
{
    internal partial class LocalCoreFacade : MarshalByRefObject, ICore, IDisposable
    {

        #region lockables

        /// <summary>
        /// Forwards the lock request and the bUpdate flag untouched; the LockingResult comes
        /// straight from the range controller and is not inspected here, so any refusal or conflict
        /// must be handled by the caller.
        /// </summary>
        public LockingResult lockRangosDocumentos(RangosDocumentos rangosDocumentos, bool bUpdate)
        {
            return getRangosDocumentosController().lockRangosDocumentos(rangosDocumentos, bUpdate);
        }

        #endregion

        #region Methods
        #region RangosDocumentosController

        /// <summary>
        /// searchText and rows pass through with no checks at this level, so how an empty or null
        /// search text or a zero or negative row count behaves is decided entirely by the
        /// controller.
        /// </summary>
        public BusinessContainer<RangosDocumentos> readRangosDocumentos(string searchText, int rows)
        {
            return getRangosDocumentosController().readRangosDocumentos(searchText, rows);
        }
        /// <summary>
        /// Returns the controller's jagged array as produced; the facade neither copies nor
        /// reshapes the rows.
        /// </summary>
        public string[][] getKeysRangosDocumentos()
        {
            return getRangosDocumentosController().getKeysRangosDocumentos();
        }
        /// <summary>
        /// The sequence value comes from the controller; nothing here caches it, so each call asks
        /// the controller again.
        /// </summary>
        public int getRangosDocumentosSec()
        {
            return getRangosDocumentosController().getRangosDocumentosSec();
        }
        #endregion

       

        #region Representante
        /// <summary>
        /// Lazily creates and caches the representative controller. On the first call the Contains
        /// test fails, a new controller is built and registered under "RepresentanteController";
        /// every later call takes the first branch and gets that same object. The literal key must
        /// match exactly in the Contains test, the indexer and Add, and the cast assumes that
        /// anything stored under the key is a RepresentanteController.
        /// </summary>
        public RepresentanteController getRepresentanteController()
        {
            // Testing for the key first means the indexer is only read when an entry exists, so
            // the cast never runs on a missing entry.
            if (controllersInstances.Contains("RepresentanteController"))
            {
                return (RepresentanteController)(controllersInstances["RepresentanteController"]);
            }
            else
            {
                // The controller gets the facade's own dataBaseAccess and commonAttributes, so it
                // shares them with every other controller built by this facade.
                RepresentanteController ctl = new RepresentanteController(this.dataBaseAccess, this.commonAttributes);
                // Registering before returning is what makes the next call hit the cached branch
                // instead of building a second controller.
                controllersInstances.Add("RepresentanteController", ctl);
                return ctl;
            }

        }
        /// <summary>
        /// Obtains a new representative object from the controller; whether it is stored anywhere
        /// is left to writeRepresentante.
        /// </summary>
        public Representante createRepresentante()
        {
            return getRepresentanteController().createRepresentante();
        }
        /// <summary>
        /// Representatives are identified by the pair empresa and codigo; both are forwarded so the
        /// same code can exist under different companies.
        /// </summary>
        public bool existsRepresentante(string empresa, int codigo)
        {
            return getRepresentanteController().existsRepresentante(empresa, codigo);
        }
        public Representante readRepresentante(string empresa, int codigo)
        {
            return getRepresentanteController().readRepresentante(empresa, codigo);
        }
        /// <summary>
        /// Update and write are separate controller calls; the facade adds no check that the object
        /// already exists or is new, so choosing between them is the caller's job.
        /// </summary>
        public void updateRepresentante(Representante representante)
        {
            getRepresentanteController().updateRepresentante(representante);
        }
        public void writeRepresentante(Representante representante)
        {
            getRepresentanteController().writeRepresentante(representante);
        }
        /// <summary>
        /// Two delete overloads reach the controller: this one by the empresa/codigo key, the next
        /// by the whole object.
        /// </summary>
        public void deleteRepresentante(string empresa, int codigo)
        {
            getRepresentanteController().deleteRepresentante(empresa, codigo);
        }
        public void deleteRepresentante(Representante representante)
        {
            getRepresentanteController().deleteRepresentante(representante);
        }
        public LockingResult lockRepresentante(Representante representante, bool bUpdate)
        {
            return getRepresentanteController().lockRepresentante(representante, bUpdate);
        }
        /// <summary>
        /// The description search returns a BusinessContainer of entities, unlike
        /// getKeysRepresentante which returns a string matrix.
        /// </summary>
        public BusinessContainer<Representante> readByDescRepresentante(string searchText, int rows)
        {
            return getRepresentanteController().readByDescRepresentante(searchText, rows);
        }
        public string[][] getKeysRepresentante()
        {
            return getRepresentanteController().getKeysRepresentante();
        }
        #endregion
        #region Retencion
        /// <summary>
        /// Same lazy cache pattern under the key "RetencionController". This single controller also
        /// serves every RetencionProvincia method below, so withholdings and their province rows
        /// always share one controller instance per facade.
        /// </summary>
        public RetencionController getRetencionController()
        {
            if (controllersInstances.Contains("RetencionController"))
            {
                return (RetencionController)(controllersInstances["RetencionController"]);
            }
            else
            {
                RetencionController ctl = new RetencionController(this.dataBaseAccess, this.commonAttributes);
                controllersInstances.Add("RetencionController", ctl);
                return ctl;
            }
        }
        public Retencion createRetencion()
        {
            return getRetencionController().createRetencion();
        }
        /// <summary>
        /// A withholding is keyed by the single string codRetencion.
        /// </summary>
        public bool existsRetencion(string codRetencion)
        {
            return getRetencionController().existsRetencion(codRetencion);
        }
        public Retencion readRetencion(string codRetencion)
        {
            return getRetencionController().readRetencion(codRetencion);
        }
        /// <summary>
        /// The description lookup yields a string[][] built by the controller, not entity objects;
        /// readRetencion(searchText, rows) further down is the variant that returns entities.
        /// </summary>
        public string[][] getRetencionByDesc(string searchText, int rows)
        {
            return getRetencionController().getRetencionByDesc(searchText, rows);
        }
        public void updateRetencion(Retencion retencion)
        {
            getRetencionController().updateRetencion(retencion);
        }
        public void writeRetencion(Retencion retencion)
        {
            getRetencionController().writeRetencion(retencion);
        }
        public void deleteRetencion(string codRetencion)
        {
            getRetencionController().deleteRetencion(codRetencion);
        }
        public void deleteRetencion(Retencion retencion)
        {
            getRetencionController().deleteRetencion(retencion);
        }

        public LockingResult lockRetencion(Retencion retencion, bool bUpdate)
        {
            return getRetencionController().lockRetencion(retencion, bUpdate);
        }

        /// <summary>
        /// Overloads readRetencion: a call with one string, such as readRetencion("R1"), resolves
        /// to the key read above, while readRetencion("R1", 10) resolves here and runs the text
        /// search limited to 10 rows.
        /// </summary>
        public BusinessContainer<Retencion> readRetencion(string searchText, int rows)
        {
            return getRetencionController().readRetencion(searchText, rows);
        }

        public string[][] getKeysRetencion()
        {
            return getRetencionController().getKeysRetencion();
        } 
        /// <summary>
        /// From here on, province-level withholding rows are handled by the same
        /// RetencionController obtained above rather than by a controller of their own.
        /// </summary>
        public RetencionProvincia createRetencionProvincia()
        {
            return getRetencionController().createRetencionProvincia();
        }
        /// <summary>
        /// The existence test and the delete by key take codRetencion, codProvincia and porcentaje,
        /// while readRetencionProvincia takes only codRetencion and codProvincia; the values
        /// forwarded differ by method.
        /// </summary>
        public bool existsRetencionProvincia(string codRetencion, long codProvincia, decimal porcentaje)
        {
            return getRetencionController().existsRetencionProvincia(codRetencion, codProvincia, porcentaje);
        }
        public RetencionProvincia readRetencionProvincia(string codRetencion, long codProvincia)
        {
            return getRetencionController().readRetencionProvincia(codRetencion, codProvincia);
        }
        /// <summary>
        /// sReteCod narrows the description search to one withholding code before searchText and
        /// rows are applied by the controller.
        /// </summary>
        public string[][] getRetencionProvinciaByDesc(string sReteCod, string searchText, int rows)
        {
            return getRetencionController().getRetencionProvinciaByDesc(sReteCod, searchText, rows);
        }
        public void updateRetencionProvincia(RetencionProvincia retencionProvincia)
        {
            getRetencionController().updateRetencionProvincia(retencionProvincia);
        }
        public void writeRetencionProvincia(RetencionProvincia retencionProvincia)
        {
            getRetencionController().writeRetencionProvincia(retencionProvincia);
        }
        public void deleteRetencionProvincia(string codRetencion, long codProvincia, decimal porcentaje)
        {
            getRetencionController().deleteRetencionProvincia(codRetencion, codProvincia, porcentaje);
        }
        public void deleteRetencionProvincia(RetencionProvincia retencionProvincia)
        {
            getRetencionController().deleteRetencionProvincia(retencionProvincia);
        }

        public LockingResult lockRetencionProvincia(RetencionProvincia retencionProvincia, bool bUpdate)
        {
            return getRetencionController().lockRetencionProvincia(retencionProvincia, bUpdate);
        }

        /// <summary>
        /// Two search overloads exist: this one with only searchText and rows, and the next one
        /// that also forwards sReteCod to the controller.
        /// </summary>
        public BusinessContainer<RetencionProvincia> readRetencionProvincia(string searchText, int rows)
        {
            return getRetencionController().readRetencionProvincia(searchText, rows);
        }

        public BusinessContainer<RetencionProvincia> readRetencionProvincia(string sReteCod, string searchText, int rows)
        {
            return getRetencionController().readRetencionProvincia(sReteCod, searchText, rows);
        }

        /// <summary>
        /// Key list for province rows, returned as a string matrix from the shared withholding
        /// controller.
        /// </summary>
        public string[][] getKeysRetencionProvincia()
        {
            return getRetencionController().getKeysRetencionProvincia();
        }
        #endregion
        #region Serie
        /// <summary>
        /// Lazy cache for the series controller under the key "SerieController", built and reused
        /// the same way as the other controllers.
        /// </summary>
        public SerieController getSerieController()
        {
            if (controllersInstances.Contains("SerieController"))
            {
                return (SerieController)(controllersInstances["SerieController"]);
            }
            else
            {
                SerieController ctl = new SerieController(this.dataBaseAccess, this.commonAttributes);
                controllersInstances.Add("SerieController", ctl);
                return ctl;
            }
        }
        public Serie createSerie()
        {
            return getSerieController().createSerie();
        }
        /// <summary>
        /// A series is identified by the company code plus the serieLibre string.
        /// </summary>
        public bool existsSerie(string codEmpresa, string serieLibre)
        {
            return getSerieController().existsSerie(codEmpresa, serieLibre);
        }
        public Serie readSerie(string codEmpresa, string serieLibre)
        {
            return getSerieController().readSerie(codEmpresa, serieLibre);
        }
        public void updateSerie(Serie serie)
        {
            getSerieController().updateSerie(serie);
        }
        /// <summary>
        /// The Internal variants of update, write and delete each forward to their own Internal
        /// counterpart on the controller, distinct from the plain updateSerie, writeSerie and
        /// deleteSerie calls.
        /// </summary>
        public void updateSerieInternal(Serie serie)
        {
            getSerieController().updateSerieInternal(serie);
        }
        public void writeSerie(Serie serie)
        {
            getSerieController().writeSerie(serie);
        }
        public void writeSerieInternal(Serie serie)
        {
            getSerieController().writeSerieInternal(serie);
        }
        public void deleteSerie(string codEmpresa, string serieLibre)
        {
            getSerieController().deleteSerie(codEmpresa, serieLibre);
        }
        public void deleteSerieInternal(string codEmpresa, string serieLibre)
        {
            getSerieController().deleteSerieInternal(codEmpresa, serieLibre);
        }
        public void deleteSerie(Serie serie)
        {
            getSerieController().deleteSerie(serie);
        }

        public LockingResult lockSerie(Serie serie, bool bUpdate)
        {
            return getSerieController().lockSerie(serie, bUpdate);
        }

        /// <summary>
        /// Returns every series the controller finds for one company as a container.
        /// </summary>
        public BusinessContainer<Serie> readSeriesByEmpresa(string codEmpresa)
        {
            return getSerieController().readSeriesByEmpresa(codEmpresa);
        }

        /// <summary>
        /// Takes company, series and user; this one returns a container of matches, while
        /// readSerieByCodeEmpUser below takes the same three values and returns a single Serie.
        /// </summary>
        public BusinessContainer<Serie> readSeriesByEmpSerie(string codEmpresa, string serie, string usuario)
        {
            return getSerieController().readSeriesByEmpSerie(codEmpresa, serie, usuario);
        }

        public Serie readSerieByCodeEmpUser(string codEmpresa, string serie, string usuario)
        {
            return getSerieController().readSerieByCodeEmpUser(codEmpresa, serie, usuario);
        }

        
        
        #endregion
        #region TablaIPC
        /// <summary>
        /// Lazy cache for the IPC table controller under "TablaIPCController".
        /// </summary>
        public TablaIPCController getTablaIPCController()
        {
            if (controllersInstances.Contains("TablaIPCController"))
            {
                return (TablaIPCController)(controllersInstances["TablaIPCController"]);
            }
            else
            {
                TablaIPCController ctl = new TablaIPCController(this.dataBaseAccess, this.commonAttributes);
                controllersInstances.Add("TablaIPCController", ctl);
                return ctl;
            }
        }
        public TablaIPC createTablaIPC()
        {
            return getTablaIPCController().createTablaIPC();
        }
        /// <summary>
        /// IPC rows are addressed by two integers, anio and mes, both forwarded unchanged; no range
        /// check on the month happens here.
        /// </summary>
        public bool existsTablaIPC(int anio, int mes)
        {
            return getTablaIPCController().existsTablaIPC(anio, mes);
        }
        public TablaIPC readTablaIPC(int anio, int mes)
        {
            return getTablaIPCController().readTablaIPC(anio, mes);
        }
        public void updateTablaIPC(TablaIPC tablaIPC)
        {
            getTablaIPCController().updateTablaIPC(tablaIPC);
        }
        public void writeTablaIPC(TablaIPC tablaIPC)
        {
            getTablaIPCController().writeTablaIPC(tablaIPC);
        }
        public void deleteTablaIPC(int anio, int mes)
        {
            getTablaIPCController().deleteTablaIPC(anio, mes);
        }
        public void deleteTablaIPC(TablaIPC tablaIPC)
        {
            getTablaIPCController().deleteTablaIPC(tablaIPC);
        }

        public LockingResult lockTablaIPC(TablaIPC tablaIPC, bool bUpdate)
        {
            return getTablaIPCController().lockTablaIPC(tablaIPC, bUpdate);
        }

        /// <summary>
        /// Overload choice depends on argument types: readTablaIPC(2020, 5) binds to the (int, int)
        /// key read, while readTablaIPC("2020", 5) binds here and performs a text search returning
        /// at most 5 rows.
        /// </summary>
        public BusinessContainer<TablaIPC> readTablaIPC(string searchText, int rows)
        {
            return getTablaIPCController().readTablaIPC(searchText, rows);
        }

        public string[][] getKeysTablaIPC()
        {
            return getTablaIPCController().getKeysTablaIPC();
        }
        #endregion
        #region Tarifas
        /// <summary>
        /// Lazy cache for the rate controller under "TarifaController".
        /// </summary>
        public TarifaController getTarifaController()
        {
            if (controllersInstances.Contains("TarifaController"))
            {
                return (TarifaController)(controllersInstances["TarifaController"]);
            }
            else
            {
                TarifaController ctl = new TarifaController(this.dataBaseAccess, this.commonAttributes);
                controllersInstances.Add("TarifaController", ctl);
                return ctl;
            }
        }
        public Tarifa createTarifa()
        {
            return getTarifaController().createTarifa();
        }
        /// <summary>
        /// Rates share the representative key shape: a company string plus an integer code.
        /// </summary>
        public bool existsTarifa(string empresa, int codigo)
        {
            return getTarifaController().existsTarifa(empresa, codigo);
        }
        public Tarifa readTarifa(string empresa, int codigo)
        {
            return getTarifaController().readTarifa(empresa, codigo);
        }
        public void updateTarifa(Tarifa tarifa)
        {
            getTarifaController().updateTarifa(tarifa);
        }
        public void writeTarifa(Tarifa tarifa)
        {
            getTarifaController().writeTarifa(tarifa);
        }
        public void deleteTarifa(string empresa, int codigo)
        {
            getTarifaController().deleteTarifa(empresa, codigo);
        }
        public void deleteTarifa(Tarifa tarifa)
        {
            getTarifaController().deleteTarifa(tarifa);
        }

        public LockingResult lockTarifa(Tarifa tarifa, bool bUpdate)
        {
            return getTarifaController().lockTarifa(tarifa, bUpdate);
        }

        public BusinessContainer<Tarifa> readByDescTarifa(string searchText, int rows)
        {
            return getTarifaController().readByDescTarifa(searchText, rows);
        }

        public string[][] getKeysTarifa()
        {
            return getTarifaController().getKeysTarifa();
        }
        /// <summary>
        /// Returns the sale price as a decimal computed or read by the controller for one company,
        /// rate code and article; the facade adds no rounding or default.
        /// </summary>
        public decimal getTarifaPrecioVenta(string codEmpresa, int codTarifa, string codArticulo)
        {
            return getTarifaController().getTarifaPrecioVenta(codEmpresa, codTarifa, codArticulo);
        }
        #endregion
        #region Timbre
        /// <summary>
        /// Lazy cache for the stamp controller under "TimbreController".
        /// </summary>
        public TimbreController getTimbreController()
        {
            if (controllersInstances.Contains("TimbreController"))
            {
                return (TimbreController)(controllersInstances["TimbreController"]);
            }
            else
            {
                TimbreController ctl = new TimbreController(this.dataBaseAccess, this.commonAttributes);
                controllersInstances.Add("TimbreController", ctl);
                return ctl;
            }
        }
        public Timbre createTimbre()
        {
            return getTimbreController().createTimbre();
        }
        /// <summary>
        /// Stamps are keyed by a single integer code, with no company component.
        /// </summary>
        public bool existsTimbre(int codigo)
        {
            return getTimbreController().existsTimbre(codigo);
        }
        public Timbre readTimbre(int codigo)
        {
            return getTimbreController().readTimbre(codigo);
        }
        public void updateTimbre(Timbre timbre)
        {
            getTimbreController().updateTimbre(timbre);
        }
        public void writeTimbre(Timbre timbre)
        {
            getTimbreController().writeTimbre(timbre);
        }
        public void deleteTimbre(int codigo)
        {
            getTimbreController().deleteTimbre(codigo);
        }
        public void deleteTimbre(Timbre timbre)
        {
            getTimbreController().deleteTimbre(timbre);
        }

        public LockingResult lockTimbre(Timbre timbre, bool bUpdate)
        {
            return getTimbreController().lockTimbre(timbre, bUpdate);
        }

        /// <summary>
        /// The (string, int) search overload sits beside the (int) key read; readTimbre(3) reads
        /// one stamp, readTimbre("3", 20) searches.
        /// </summary>
        public BusinessContainer<Timbre> readTimbre(string searchText, int rows)
        {
            return getTimbreController().readTimbre(searchText, rows);
        }

        public string[][] getKeysTimbre()
        {
            return getTimbreController().getKeysTimbre();
        }
        /// <summary>
        /// Sequence value for stamps, fetched from the controller on every call.
        /// </summary>
        public int getTimbreSec()
        {
            return getTimbreController().getTimbreSec();
        }
        #endregion
        #region TipoArchivo
        /// <summary>
        /// Lazy cache for the file type controller under "TipoArchivoController".
        /// </summary>
        public TipoArchivoController getTipoArchivoController()
        {
            if (controllersInstances.Contains("TipoArchivoController"))
            {
                return (TipoArchivoController)(controllersInstances["TipoArchivoController"]);
            }
            else
            {
                TipoArchivoController ctl = new TipoArchivoController(this.dataBaseAccess, this.commonAttributes);
                controllersInstances.Add("TipoArchivoController", ctl);
                return ctl;
            }
        }
        public TipoArchivo createTipoArchivo()
        {
            return getTipoArchivoController().createTipoArchivo();
        }
        public bool existsTipoArchivo(int idTipoArchivo)
        {
            return getTipoArchivoController().existsTipoArchivo(idTipoArchivo);
        }
        public TipoArchivo readTipoArchivo(int idTipoArchivo)
        {
            return getTipoArchivoController().readTipoArchivo(idTipoArchivo);
        }
        public void updateTipoArchivo(TipoArchivo tipoArchivo)
        {
            getTipoArchivoController().updateTipoArchivo(tipoArchivo);
        }
        public void writeTipoArchivo(TipoArchivo tipoArchivo)
        {
            getTipoArchivoController().writeTipoArchivo(tipoArchivo);
        }
        public void deleteTipoArchivo(int idTipoArchivo)
        {
            getTipoArchivoController().deleteTipoArchivo(idTipoArchivo);
        }
        public void deleteTipoArchivo(TipoArchivo tipoArchivo)
        {
            getTipoArchivoController().deleteTipoArchivo(tipoArchivo);
        }

        public LockingResult lockTipoArchivo(TipoArchivo tipoArchivo, bool bUpdate)
        {
            return getTipoArchivoController().lockTipoArchivo(tipoArchivo, bUpdate);
        }
        public BusinessContainer<TipoArchivo> readTipoArchivo(string searchText, int rows)
        {
            return getTipoArchivoController().readTipoArchivo(searchText, rows);
        }
        /// <summary>
        /// Meant to be paired with readTipoArchivoByFilterPagination: passing the same searchText
        /// gives the total count used to size pages, while begin and end select the slice.
        /// </summary>
        public int countTipoArchivoByFilter(string searchText)
        {
            return getTipoArchivoController().countTipoArchivoByFilter(searchText);
        }
        /// <summary>
        /// begin and end are forwarded as given; whether they are inclusive or zero-based is
        /// defined by the controller.
        /// </summary>
        public BusinessContainer<TipoArchivo> readTipoArchivoByFilterPagination(string searchText, int begin, int end)
        {
            return getTipoArchivoController().readTipoArchivoByFilterPagination(searchText, begin, end);
        }
        /// <summary>
        /// The integer x goes to the controller untouched and its meaning is set there.
        /// </summary>
        public BusinessContainer<TipoArchivo> ReadAllTipoArchivo(int x)
        {
            return getTipoArchivoController().ReadAllTipoArchivo(x);
        }
        /// <summary>
        /// Hands the whole container to the controller in one call; per-item handling happens
        /// inside the controller.
        /// </summary>
        public void SaveTiposArchivo(BusinessContainer<TipoArchivo> tiposarchivo)
        {
            getTipoArchivoController().SaveTiposArchivo(tiposarchivo);
        }
        #endregion
        #region TipoCambio
        /// <summary>
        /// Lazy cache for the exchange rate controller under "TipoCambioController".
        /// </summary>
        public TipoCambioController getTipoCambioController()
        {
            if (controllersInstances.Contains("TipoCambioController"))
            {
                return (TipoCambioController)(controllersInstances["TipoCambioController"]);
            }
            else
            {
                TipoCambioController ctl = new TipoCambioController(this.dataBaseAccess, this.commonAttributes);
                controllersInstances.Add("TipoCambioController", ctl);
                return ctl;
            }
        }
        public TipoCambio createTipoCambio()
        {
            return getTipoCambioController().createTipoCambio();
        }
        /// <summary>
        /// Full key for an exchange rate: origin currency, destination currency and quotation date.
        /// </summary>
        public bool existsTipoCambio(string codMonedaO, string codMonedaD, DateTime fechaCOtizacion)
        {
            return getTipoCambioController().existsTipoCambio(codMonedaO, codMonedaD, fechaCOtizacion);
        }
        /// <summary>
        /// Single-argument overload that checks by one currency code alone; the controller decides
        /// which side of the pair the code is matched against.
        /// </summary>
        public bool existsTipoCambio(string codMoneda)
        {
            return getTipoCambioController().existsTipoCambio(codMoneda);
        }

        /// <summary>
        /// Paginated text search; countTipoCambio with the same searchText supplies the matching
        /// total.
        /// </summary>
        public BusinessContainer<TipoCambio> readTipoCambioPagination(string searchText, int begin, int end)
        {
            return getTipoCambioController().readTipoCambioPagination(searchText, begin, end);
        }

        public TipoCambio readTipoCambio(string codMonedaO, string codMonedaD, DateTime fechaCOtizacion)
        {
            return getTipoCambioController().readTipoCambio(codMonedaO, codMonedaD, fechaCOtizacion);
        }

        /// <summary>
        /// Returns a DateTime from the controller for the currency pair and the given date rather
        /// than a TipoCambio object.
        /// </summary>
        public DateTime readTipoCambioFechaAnterior(string codMonedaO, string codMonedaD, DateTime fechaCotizacion)
        {
            return getTipoCambioController().readTipoCambioFechaAnterior(codMonedaO, codMonedaD, fechaCotizacion);
        }

        public void updateTipoCambio(TipoCambio tipoCambio)
        {
            getTipoCambioController().updateTipoCambio(tipoCambio);
        }
        public void writeTipoCambio(TipoCambio tipoCambio)
        {
            getTipoCambioController().writeTipoCambio(tipoCambio);
        }
        public void deleteTipoCambio(string codMonedaO, string codMonedaD, DateTime fechaCOtizacion)
        {
            getTipoCambioController().deleteTipoCambio(codMonedaO, codMonedaD, fechaCOtizacion);
        }
        public void deleteTipoCambio(TipoCambio tipoCambio)
        {
            getTipoCambioController().deleteTipoCambio(tipoCambio);
        }

        public LockingResult lockTipoCambio(TipoCambio tipoCambio, bool bUpdate)
        {
            return getTipoCambioController().lockTipoCambio(tipoCambio, bUpdate);
        }

        public BusinessContainer<TipoCambio> readTipoCambio(string searchText, int rows)
        {
            return getTipoCambioController().readTipoCambio(searchText, rows);
        }
        public string[][] getKeysTipoCambio()
        {
            return getTipoCambioController().getKeysTipoCambio();
        }
        public BusinessContainer<TipoCambio> readTipoCambioByMoneda(string codMonedaO)
        {
            return getTipoCambioController().readTipoCambioByMoneda(codMonedaO);
        }
        /// <summary>
        /// The signo string is forwarded as is and interpreted by the controller together with the
        /// date.
        /// </summary>
        public BusinessContainer<TipoCambio> readTipoCambioByFilter(string codMonedaO, string codMonedaD, DateTime fechaCotizacion, string signo)
        {
            return getTipoCambioController().readTipoCambioByFilter(codMonedaO, codMonedaD, fechaCotizacion, signo);
        }

        public int countTipoCambio(string searchText)
        {
            return getTipoCambioController().countTipoCambio(searchText);
        }

        /// <summary>
        /// Counts with the same four filter values that readTipoCambioByFilterAndPagination uses,
        /// so both calls see the same filtered set when given identical arguments.
        /// </summary>
        public int countTipoCambioByFilterAndPagination(string codMonedaB, string codMonedaE,
                                                    DateTime fCotizacionD, DateTime fCotizacionH)
        {
            return getTipoCambioController().countTipoCambioByFilterAndPagination(codMonedaB, codMonedaE, fCotizacionD, fCotizacionH);
        }

        /// <summary>
        /// Adds begin and end to the four filter values of the count method and forwards all six in
        /// order.
        /// </summary>
        public BusinessContainer<TipoCambio> readTipoCambioByFilterAndPagination(string codMonedaB, string codMonedaE,
                                                            DateTime fCotizacionD, DateTime fCotizacionH, int begin, int end)
        {
            return getTipoCambioController().readTipoCambioByFilterAndPagination(codMonedaB, codMonedaE, fCotizacionD, fCotizacionH, begin, end);
        }
        /// <summary>
        /// Lookup by destination currency and quotation date only, returning a container because
        /// several origins can match.
        /// </summary>
        public BusinessContainer<TipoCambio> readTipoCambioByCodigoDestino(string MonedaDestino, DateTime FechaCotizacion)
        {
            return getTipoCambioController().readTipoCambioByCodigoDestino(MonedaDestino, FechaCotizacion);                                              
        }

        public BusinessContainer<TipoCambio> readTipoCambioBCtl(string MonedaDestino, DateTime FechaCotizacion)
        {
            return getTipoCambioController().readTipoCambioBCtl(MonedaDestino, FechaCotizacion);
        }
        /// <summary>
        /// Single-result lookup by origin, destination and date; any fallback when no exact row
        /// matches is the controller's concern.
        /// </summary>
        public TipoCambio getTipoDeCambio(string monedaO, string monedaD, DateTime fecha)
        {
            return getTipoCambioController().getTipoDeCambio(monedaO, monedaD, fecha);
        }
        #endregion            
        

        #region TipoCualificacion
        /// <summary>
        /// Lazy cache for the qualification type controller under "TipoCualificacionController".
        /// </summary>
        public TipoCualificacionController getTipoCualificacionController()
        {
            if (controllersInstances.Contains("TipoCualificacionController"))
            {
                return (TipoCualificacionController)(controllersInstances["TipoCualificacionController"]);
            }
            else
            {
                TipoCualificacionController ctl = new TipoCualificacionController(this.dataBaseAccess, this.commonAttributes);
                controllersInstances.Add("TipoCualificacionController", ctl);
                return ctl;
            }
        }
        public TipoCualificacion createTipoCualificacion()
        {
            return getTipoCualificacionController().createTipoCualificacion();
        }
        public bool existsTipoCualificacion(string codigo)
        {
            return getTipoCualificacionController().existsTipoCualificacion(codigo);
        }
        public TipoCualificacion readTipoCualificacion(string codigo)
        {
            return getTipoCualificacionController().readTipoCualificacion(codigo);
        }
        /// <summary>
        /// Description lookup returning a string matrix, separate from the entity-returning
        /// readTipoCualificacion(searchText, rows).
        /// </summary>
        public string[][] getTipoCualificacionByDesc(string searchText, int rows)
        {
            return getTipoCualificacionController().getTipoCualificacionByDesc(searchText, rows);
        }
        public void updateTipoCualificacion(TipoCualificacion tipoCualificacion)
        {
            getTipoCualificacionController().updateTipoCualificacion(tipoCualificacion);
        }
        public void writeTipoCualificacion(TipoCualificacion tipoCualificacion)
        {
            getTipoCualificacionController().writeTipoCualificacion(tipoCualificacion);
        }
        public void deleteTipoCualificacion(string codigo)
        {
            getTipoCualificacionController().deleteTipoCualificacion(codigo);
        }
        public void deleteTipoCualificacion(TipoCualificacion tipoCualificacion)
        {
            getTipoCualificacionController().deleteTipoCualificacion(tipoCualificacion);
        }

        public LockingResult lockTipoCualificacion(TipoCualificacion tipoCualificacion, bool bUpdate)
        {
            return getTipoCualificacionController().lockTipoCualificacion(tipoCualificacion, bUpdate);
        }

        public BusinessContainer<TipoCualificacion> readTipoCualificacion(string searchText, int rows)
        {
            return getTipoCualificacionController().readTipoCualificacion(searchText, rows);
        }

        public string[][] getKeysTipoCualificacion()
        {
            return getTipoCualificacionController().getKeysTipoCualificacion();
        }
        #endregion
        #region TipoIva
        /// <summary>
        /// Lazy cache for the IVA type controller. Its cache key is "IVAController", not the class
        /// name, so any code reading this controller from controllersInstances directly must use
        /// that exact key.
        /// </summary>
        public TipoIvaController getIvaController()
        {
            if (controllersInstances.Contains("IVAController"))
            {
                return (TipoIvaController)(controllersInstances["IVAController"]);
            }
            else
            {
                TipoIvaController ctl = new TipoIvaController(this.dataBaseAccess, this.commonAttributes);
                controllersInstances.Add("IVAController", ctl);
                return ctl;
            }
        }
        public TipoIva createTipoIva()
        {
            return getIvaController().createTipoIva();
        }
        /// <summary>
        /// Two existence checks: one takes a whole TipoIva object, the other takes only the code
        /// string.
        /// </summary>
        public bool existsTipoIva(TipoIva iVA)
        {
            return getIvaController().existsTipoIva(iVA);
        }
        public bool existsTipoIva(string sCodigo)
        {
            return getIvaController().existsTipoIva(sCodigo);
        }
        public TipoIva readTipoIva(string sCodigo)
        {
            return getIvaController().readTipoIva(sCodigo);
        }
        public string[][] getTipoIvaByDesc(string searchText, int rows)
        {
            return getIvaController().getTipoIvaByDesc(searchText, rows);
        }
        public void updateTipoIva(TipoIva iVA)
        {
            getIvaController().updateTipoIva(iVA);
        }
        public void writeTipoIva(TipoIva iVA)
        {
            getIvaController().writeTipoIva(iVA);
        }
        public void deleteTipoIva(string sCodigo)
        {
            getIvaController().deleteTipoIva(sCodigo);
        }
        public void deleteTipoIva(TipoIva iVA)
        {
            getIvaController().deleteTipoIva(iVA);
        }
        /// <summary>
        /// The facade name is plural but it forwards to the controller's readTipoIva(searchText,
        /// rows).
        /// </summary>
        public BusinessContainer<TipoIva> readTiposIva(string searchText, int rows)
        {
            return getIvaController().readTipoIva(searchText, rows);
        }

        /// <summary>
        /// Lock request forwarded with bUpdate unchanged; the result comes back from the IVA
        /// controller as is.
        /// </summary>
        public LockingResult lockTipoIva(TipoIva objTipoIvaParam, bool bUpdate)
        {
            return getIvaController().lockTipoIva(objTipoIvaParam, bUpdate);
        }

        /// <summary>
        /// Returns a count for the given code as computed by the controller, unlike existsTipoIva
        /// which returns a boolean.
        /// </summary>
        public int getCountTipoIvaByCodigo(string Codigo)
        {
            return getIvaController().getCountTipoIvaByCodigo(Codigo);
        }

        /// <summary>
        /// Paginated search paired with countTipoIva for the total when the same searchText is
        /// passed.
        /// </summary>
        public BusinessContainer<TipoIva> readTipoIvaPagination(string searchText, int begin, int end)
        {
            return getIvaController().readTipoIvaPagination(searchText, begin, end);
        }

        public int countTipoIva(string searchText)
        {
            return getIvaController().countTipoIva(searchText);
        }
        /// <summary>
        /// Checks by percentage value instead of by code; the decimal goes to the controller
        /// without rounding here.
        /// </summary>
        public bool existsPorcentajeIva(decimal porcentaje)
        {
            return getIvaController().existsPorcentajeIva(porcentaje);
        }
        
        /// <summary>
        /// Lookup by code and description together; readTipoIvaByDesc below uses description alone.
        /// </summary>
        public TipoIva readTipoIvaByCodDesc(string codigo, string descripcion)
        {
            return getIvaController().readTipoIvaByCodDesc(codigo, descripcion);
        }       

        public TipoIva readTipoIvaByDesc(string descripcion)
        {
            return getIvaController().readTipoIvaByDesc(descripcion);
        }
        #endregion
        #region tiposdocumentoscartera
        /// <summary>
        /// Lazy cache for the portfolio document type controller, built and reused like the others;
        /// this facade exposes only create and exists for this entity.
        /// </summary>
        public TiposDocumentosCarteraController getTiposDocumentosCarteraController()
        {
            if (controllersInstances.Contains("TiposDocumentosCarteraController"))
            {
                return (TiposDocumentosCarteraController)(controllersInstances["TiposDocumentosCarteraController"]);
            }
            else
            {
                TiposDocumentosCarteraController ctl = new TiposDocumentosCarteraController(this.dataBaseAccess, this.commonAttributes);
                controllersInstances.Add("TiposDocumentosCarteraController", ctl);
                return ctl;
            }
        }
        public TiposDocumentosCartera createTiposDocumentosCartera()
        {
            return getTiposDocumentosCarteraController().createTiposDocumentosCartera();
        }
        /// <summary>
        /// Portfolio document types are keyed by a long id passed straight through.
        /// </summary>
        public bool existsTiposDocumentosCartera(long id)
        {
            return getTiposDocumentosCarteraController().existsTiposDocumentosCartera(id);
        }
        #endregion
        #endregion
    }
}
