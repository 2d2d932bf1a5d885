/*
 * Forwards the facade's web sales operations to business controllers: promotions, currencies,
 * countries, tax zones, products with their editions, prices, functions and videos, web
 * registrations and their users, logins, and database structure and updater records. Each public
 * method is a one-line pass-through that hands its arguments to a controller unchanged and returns
 * that controller's result as it is. The controllers for tax zones, products and web registrations
 * are built lazily by getters in this file. Each getter looks up the shared controllersInstances
 * map by the controller's class name. On a miss it builds the controller with the shared
 * dataBaseAccess and commonAttributes and stores it, so no call order is needed. The methods add
 * no checks, so null, empty or unknown keys, and any exceptions, are handled only by the
 * controllers.
 */
using System;
using System.Collections.Generic;
using DRAWING = System.Drawing;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Services;
using System.Runtime.Remoting.Messaging;
using VelvoRia.Utils;
using VelvoRia.Core;
using VelvoRia.Core.WebVentas;
using VelvoRia.Persistence.Access;


namespace VelvoRia.Core.Instances
{
    /// <summary>
    /// Class that implements the thin-client layer access to the server code.
    /// </summary>
    internal partial class LocalCoreFacade : MarshalByRefObject, ICore, IDisposable
    {

        /// <summary>
        /// Passes the promotion straight to the controller returned by getSusPromocionesController.
        /// Nothing is checked or changed here, so any validation of the entity happens in that
        /// controller.
        /// </summary>
        public void writeSusPromocion(SusPromocion susPromocion)
        {
               getSusPromocionesController().writeSusPromocion(susPromocion);
        }

                /// <summary>
                /// Deletes by promotion code. The overload that follows deletes by passing the
                /// whole entity, and C# picks between them by the static type of the argument.
                /// </summary>
                public  void deleteSusPromocion(string codigo) {
               getSusPromocionesController().deleteSusPromocion(codigo);
        }

        public void deleteSusPromocion(SusPromocion susPromocion)
        {
               getSusPromocionesController().deleteSusPromocion(susPromocion);
        }

        /// <summary>
        /// Shares its name with no single-promotion read here and returns a BusinessContainer. rows
        /// is forwarded untouched, so its meaning and any upper bound are applied by the
        /// controller.
        /// </summary>
        public BusinessContainer<SusPromocion> readSusPromocion(String searchText, int rows) {
              return getSusPromocionesController().readSusPromocion(searchText,  rows);
        }

        #region SusZonasImpuestosController

        /// <summary>
        /// Method that returns the controller for SusZonasImpuestosController
        /// </summary>
        /// <returns>the controller for SusZonasImpuestosController</returns>
        public SusZonasImpuestosController getSusZonasImpuestosController()
        {
            // Cache lookup keyed by the controller's class name. The same literal must appear
            // here, in the cast below and in the Add call, or the stored instance would never be
            // found again. If some other object sat under this key, the explicit cast would throw
            // InvalidCastException.
            if (controllersInstances.Contains("SusZonasImpuestosController"))
                return (SusZonasImpuestosController)controllersInstances["SusZonasImpuestosController"];

            // Reached only on the first request for this controller. It receives the facade's
            // shared dataBaseAccess and commonAttributes, so it works against the same database
            // access object as the other controllers built in this file.
            SusZonasImpuestosController controller = new SusZonasImpuestosController(dataBaseAccess, commonAttributes);
            // Stored so that every later pass-through in this region reuses this one instance and
            // any state it keeps between calls.
            controllersInstances.Add("SusZonasImpuestosController", controller);

            return controller;
        }
                /// <summary>
                /// Currency and country lookups are served by the tax-zone controller rather than
                /// one of their own. Moving them elsewhere means changing the getter used by each
                /// of these pass-throughs.
                /// </summary>
                public  bool existsSusMonedas(string codigo) {
              return getSusZonasImpuestosController().existsSusMonedas(codigo);
        }

        public SusMonedas readSusMonedas(String codigo) {
              return getSusZonasImpuestosController().readSusMonedas(codigo);
        }

        /// <summary>
        /// Takes no arguments, so which currencies are returned is decided entirely by the
        /// controller.
        /// </summary>
        public BusinessContainer<SusMonedas> readSusMonedasActivas() {
              return getSusZonasImpuestosController().readSusMonedasActivas();
        }

        public  bool existsSusPaises(string codigo) {
              return getSusZonasImpuestosController().existsSusPaises(codigo);
        }

        public SusPaises readSusPaises(String codigo) {
              return getSusZonasImpuestosController().readSusPaises(codigo);
        }

        /// <summary>
        /// Takes the same searchText as readSusPaisesByFilterPagination below. A caller can count
        /// the matches for one filter string and then fetch them in slices with that same string.
        /// </summary>
        public int countSusPaisesByFilter(string searchText) {
            return getSusZonasImpuestosController().countSusPaisesByFilter(searchText);
        }

        /// <summary>
        /// begin and end are forwarded with no range check. A negative, reversed or out-of-range
        /// window is handled, or rejected, only by the controller.
        /// </summary>
        public BusinessContainer<SusPaises> readSusPaisesByFilterPagination(string searchText, int begin, int end) {
              return getSusZonasImpuestosController().readSusPaisesByFilterPagination(searchText,  begin,  end);
        }


        /// <summary>
        /// update and write are separate controller entry points. This facade never chooses between
        /// them, so the caller must pick the one that fits the record's state.
        /// </summary>
        public void updateSusPaises(SusPaises susPaises)
        {
               getSusZonasImpuestosController().updateSusPaises(susPaises);
        }
        public void writeSusPaises(SusPaises susPaises)
        {
               getSusZonasImpuestosController().writeSusPaises(susPaises);
        }
                /// <summary>
                /// Deletes a country by its code, while the next overload takes the entity itself.
                /// Both reach the same controller.
                /// </summary>
                public  void deleteSusPaises(string codigo) {
               getSusZonasImpuestosController().deleteSusPaises(codigo);
        }

        public void deleteSusPaises(SusPaises susPaises)
        {
               getSusZonasImpuestosController().deleteSusPaises(susPaises);
        }

        /// <summary>
        /// Shares its name with the single-country read above, but the extra int parameter makes it
        /// return a container. A call with one string argument selects the other overload.
        /// </summary>
        public BusinessContainer<SusPaises> readSusPaises(String searchText, int rows) {
              return getSusZonasImpuestosController().readSusPaises(searchText,  rows);
        }

                /// <summary>
                /// Takes no filter, so both the set of countries and their order come from the
                /// controller.
                /// </summary>
                public BusinessContainer<SusPaises> readSusPaisesOrdByCodigo() {
                        return getSusZonasImpuestosController().readSusPaisesOrdByCodigo();
        }

        public  bool existsSusZonasImpuestos(string codigo) {
              return getSusZonasImpuestosController().existsSusZonasImpuestos(codigo);
        }

        public SusZonasImpuestos readSusZonasImpuestos(String codigo) {
              return getSusZonasImpuestosController().readSusZonasImpuestos(codigo);
        }

        /// <summary>
        /// Counting and paginated reading of tax zones follow the same searchText pairing as the
        /// country methods above.
        /// </summary>
        public int countSusZonasImpuestosByFilter(string searchText) {
            return getSusZonasImpuestosController().countSusZonasImpuestosByFilter(searchText);
        }

        /// <summary>
        /// begin and end pass through untouched, just as in the country pagination.
        /// </summary>
        public BusinessContainer<SusZonasImpuestos> readSusZonasImpuestosByFilterPagination(string searchText, int begin, int end) {
              return getSusZonasImpuestosController().readSusZonasImpuestosByFilterPagination(searchText,  begin,  end);
        }


        public void updateSusZonasImpuestos(SusZonasImpuestos susZonasImpuestos)
        {
               getSusZonasImpuestosController().updateSusZonasImpuestos(susZonasImpuestos);
        }
        public void writeSusZonasImpuestos(SusZonasImpuestos susZonasImpuestos)
        {
               getSusZonasImpuestosController().writeSusZonasImpuestos(susZonasImpuestos);
        }
                /// <summary>
                /// Deletes a tax zone by code. The overload after it deletes by entity, and
                /// overload resolution uses the argument's static type.
                /// </summary>
                public  void deleteSusZonasImpuestos(string codigo) {
               getSusZonasImpuestosController().deleteSusZonasImpuestos(codigo);
        }

        public void deleteSusZonasImpuestos(SusZonasImpuestos susZonasImpuestos)
        {
               getSusZonasImpuestosController().deleteSusZonasImpuestos(susZonasImpuestos);
        }

        /// <summary>
        /// Returns a container of matching tax zones. rows is interpreted by the controller.
        /// </summary>
        public BusinessContainer<SusZonasImpuestos> readSusZonasImpuestos(String searchText, int rows) {
              return getSusZonasImpuestosController().readSusZonasImpuestos(searchText,  rows);
        }

        #endregion SusZonasImpuestosController

        #region SusProductosController

        /// <summary>
        /// Method that returns the controller for SusProductosController
        /// </summary>
        /// <returns>the controller for SusProductosController</returns>
        public SusProductosController getSusProductosController()
        {
            // Same lazy pattern as the tax-zone getter, keyed by "SusProductosController". The
            // literal must stay identical in the lookup, the cast and the Add.
            if (controllersInstances.Contains("SusProductosController"))
                return (SusProductosController)controllersInstances["SusProductosController"];

            // Built once with the shared database access and common attributes. From then on every
            // product, edition, price, function and video call shares this instance.
            SusProductosController controller = new SusProductosController(dataBaseAccess, commonAttributes);
            controllersInstances.Add("SusProductosController", controller);

            return controller;
        }
                /// <summary>
                /// Products are identified by productoCodigo alone. Editions, prices, functions and
                /// videos below add further key parts after it.
                /// </summary>
                public  bool existsSusProducto(string productoCodigo) {
              return getSusProductosController().existsSusProducto(productoCodigo);
        }

        public SusProducto readSusProducto(String productoCodigo) {
              return getSusProductosController().readSusProducto(productoCodigo);
        }

        public int countSusProductoByFilter(string searchText) {
            return getSusProductosController().countSusProductoByFilter(searchText);
        }

        public BusinessContainer<SusProducto> readSusProductoByFilterPagination(string searchText, int begin, int end) {
              return getSusProductosController().readSusProductoByFilterPagination(searchText,  begin,  end);
        }


        public void updateSusProducto(SusProducto susProducto)
        {
               getSusProductosController().updateSusProducto(susProducto);
        }
        public void writeSusProducto(SusProducto susProducto)
        {
               getSusProductosController().writeSusProducto(susProducto);
        }
                /// <summary>
                /// Deletes a product by code. Any cascade to its editions or prices is decided by
                /// the controller, not here.
                /// </summary>
                public  void deleteSusProducto(string productoCodigo) {
               getSusProductosController().deleteSusProducto(productoCodigo);
        }

        public void deleteSusProducto(SusProducto susProducto)
        {
               getSusProductosController().deleteSusProducto(susProducto);
        }

        public BusinessContainer<SusProducto> readSusProducto(String searchText, int rows) {
              return getSusProductosController().readSusProducto(searchText,  rows);
        }

        /// <summary>
        /// Editions are keyed by productoCodigo then edicionCodigo. Both are strings, so swapping
        /// them at a call site would still compile but address a different record.
        /// </summary>
        public  bool existsSusProductoEdicion(string productoCodigo, string edicionCodigo) {
              return getSusProductosController().existsSusProductoEdicion(productoCodigo,  edicionCodigo);
        }

        public SusProductoEdicion readSusProductoEdicion(String productoCodigo, String edicionCodigo) {
              return getSusProductosController().readSusProductoEdicion(productoCodigo,  edicionCodigo);
        }

        /// <summary>
        /// Takes no key. Which edition comes back, and what happens when none qualifies, is decided
        /// by the controller.
        /// </summary>
        public SusProductoEdicion readSusProductoEdicionActivaDeMenorOrden() {
            return getSusProductosController().readSusProductoEdicionActivaDeMenorOrden();
        }
        /// <summary>
        /// The parameterless overload. The next method adds two codes and two flags, and the
        /// compiler picks between them by argument count.
        /// </summary>
        public SusProductoEdicion readSusProductoEdicionPorDefecto() {
            return getSusProductosController().readSusProductoEdicionPorDefecto();
        }
        /// <summary>
        /// All four arguments are forwarded in the same order. The two bool flags sit next to each
        /// other, so their order must match the controller's signature.
        /// </summary>
        public SusProductoEdicion readSusProductoEdicionPorDefecto(String productoCodigo, String edicionCodigo, bool edicionActiva, bool edicionDePago) {
              return getSusProductosController().readSusProductoEdicionPorDefecto(productoCodigo,  edicionCodigo,  edicionActiva,  edicionDePago);
        }

        /// <summary>
        /// Counts editions for a filter string that can be reused with the paginated edition read
        /// below.
        /// </summary>
        public int countSusProductoEdicionByFilter(string searchText) {
            return getSusProductosController().countSusProductoEdicionByFilter(searchText);
        }

        public BusinessContainer<SusProductoEdicion> readSusProductoEdicionByFilterPagination(string searchText, int begin, int end) {
              return getSusProductosController().readSusProductoEdicionByFilterPagination(searchText,  begin,  end);
        }


        public void updateSusProductoEdicion(SusProductoEdicion susProductoEdicion)
        {
               getSusProductosController().updateSusProductoEdicion(susProductoEdicion);
        }
        public void writeSusProductoEdicion(SusProductoEdicion susProductoEdicion)
        {
               getSusProductosController().writeSusProductoEdicion(susProductoEdicion);
        }
                public  void deleteSusProductoEdicion(string productoCodigo, string edicionCodigo) {
               getSusProductosController().deleteSusProductoEdicion(productoCodigo,  edicionCodigo);
        }

        public void deleteSusProductoEdicion(SusProductoEdicion susProductoEdicion)
        {
               getSusProductosController().deleteSusProductoEdicion(susProductoEdicion);
        }

        public BusinessContainer<SusProductoEdicion> readSusProductoEdicion(String searchText, int rows) {
              return getSusProductosController().readSusProductoEdicion(searchText,  rows);
        }

                /// <summary>
                /// Takes no filter. The selection of editions is made entirely in the controller.
                /// </summary>
                public BusinessContainer<SusProductoEdicion> readSusProductoEdicionesActivas() {
                        return getSusProductosController().readSusProductoEdicionesActivas();
        }

        /// <summary>
        /// A price record is keyed by five values: product code, edition code, period, currency and
        /// the precioFechaDesde date. All five are needed to address one row.
        /// </summary>
        public  bool existsSusProductoEdicionPrecio(string productoCodigo, string edicionCodigo, string precioPeriodo, string precioMoneda, DateTime precioFechaDesde) {
              return getSusProductosController().existsSusProductoEdicionPrecio(productoCodigo,  edicionCodigo,  precioPeriodo,  precioMoneda,  precioFechaDesde);
        }

        public SusProductoEdicionPrecio readSusProductoEdicionPrecio(String productoCodigo, String edicionCodigo, String precioPeriodo, String precioMoneda, DateTime precioFechaDesde) {
              return getSusProductosController().readSusProductoEdicionPrecio(productoCodigo,  edicionCodigo,  precioPeriodo,  precioMoneda,  precioFechaDesde);
        }

        /// <summary>
        /// Unlike readSusProductoEdicionPrecio, the last argument is an arbitrary date rather than
        /// the exact precioFechaDesde key. How that date is matched to a price row is decided by
        /// the controller.
        /// </summary>
        public SusProductoEdicionPrecio readSusProductoEdicionPrecioByDate(String productoCodigo, String edicionCodigo, String precioPeriodo, String precioMoneda, DateTime date) {
            return getSusProductosController().readSusProductoEdicionPrecioByDate(productoCodigo, edicionCodigo, precioPeriodo, precioMoneda, date);
        }

        public int countSusProductoEdicionPrecioByFilter(string searchText) {
            return getSusProductosController().countSusProductoEdicionPrecioByFilter(searchText);
        }

        public BusinessContainer<SusProductoEdicionPrecio> readSusProductoEdicionPrecioByFilterPagination(string searchText, int begin, int end) {
              return getSusProductosController().readSusProductoEdicionPrecioByFilterPagination(searchText,  begin,  end);
        }


        public void updateSusProductoEdicionPrecio(SusProductoEdicionPrecio susProductoEdicionPrecio)
        {
               getSusProductosController().updateSusProductoEdicionPrecio(susProductoEdicionPrecio);
        }
        public void writeSusProductoEdicionPrecio(SusProductoEdicionPrecio susProductoEdicionPrecio)
        {
               getSusProductosController().writeSusProductoEdicionPrecio(susProductoEdicionPrecio);
        }
                /// <summary>
                /// Deleting by key needs all five key parts, in the same order as
                /// existsSusProductoEdicionPrecio.
                /// </summary>
                public  void deleteSusProductoEdicionPrecio(string productoCodigo, string edicionCodigo, string precioPeriodo, string precioMoneda, DateTime precioFechaDesde) {
               getSusProductosController().deleteSusProductoEdicionPrecio(productoCodigo,  edicionCodigo,  precioPeriodo,  precioMoneda,  precioFechaDesde);
        }

        public void deleteSusProductoEdicionPrecio(SusProductoEdicionPrecio susProductoEdicionPrecio)
        {
               getSusProductosController().deleteSusProductoEdicionPrecio(susProductoEdicionPrecio);
        }

        public BusinessContainer<SusProductoEdicionPrecio> readSusProductoEdicionPrecio(String searchText, int rows) {
              return getSusProductosController().readSusProductoEdicionPrecio(searchText,  rows);
        }

                /// <summary>
                /// Takes no filter. The controller alone decides which prices it returns.
                /// </summary>
                public BusinessContainer<SusProductoEdicionPrecio> readSusProductoEdicionesPreciosActivas() {
                        return getSusProductosController().readSusProductoEdicionesPreciosActivas();
        }

        /// <summary>
        /// A function is keyed by product, edition and function code, extending the edition key by
        /// one part.
        /// </summary>
        public  bool existsSusProductoEdicionFuncion(string productoCodigo, string edicionCodigo, string funcionCodigo) {
              return getSusProductosController().existsSusProductoEdicionFuncion(productoCodigo,  edicionCodigo,  funcionCodigo);
        }

        public SusProductoEdicionFuncion readSusProductoEdicionFuncion(String productoCodigo, String edicionCodigo, String funcionCodigo) {
              return getSusProductosController().readSusProductoEdicionFuncion(productoCodigo,  edicionCodigo,  funcionCodigo);
        }

        public int countSusProductoEdicionFuncionByFilter(string searchText) {
            return getSusProductosController().countSusProductoEdicionFuncionByFilter(searchText);
        }

        public BusinessContainer<SusProductoEdicionFuncion> readSusProductoEdicionFuncionByFilterPagination(string searchText, int begin, int end) {
              return getSusProductosController().readSusProductoEdicionFuncionByFilterPagination(searchText,  begin,  end);
        }


        public void updateSusProductoEdicionFuncion(SusProductoEdicionFuncion susProductoEdicionFuncion)
        {
               getSusProductosController().updateSusProductoEdicionFuncion(susProductoEdicionFuncion);
        }
        public void writeSusProductoEdicionFuncion(SusProductoEdicionFuncion susProductoEdicionFuncion)
        {
               getSusProductosController().writeSusProductoEdicionFuncion(susProductoEdicionFuncion);
        }
                public  void deleteSusProductoEdicionFuncion(string productoCodigo, string edicionCodigo, string funcionCodigo) {
               getSusProductosController().deleteSusProductoEdicionFuncion(productoCodigo,  edicionCodigo,  funcionCodigo);
        }

        public void deleteSusProductoEdicionFuncion(SusProductoEdicionFuncion susProductoEdicionFuncion)
        {
               getSusProductosController().deleteSusProductoEdicionFuncion(susProductoEdicionFuncion);
        }

        public BusinessContainer<SusProductoEdicionFuncion> readSusProductoEdicionFuncion(String searchText, int rows) {
              return getSusProductosController().readSusProductoEdicionFuncion(searchText,  rows);
        }

        /// <summary>
        /// Returns every function row for one product and edition pair, as opposed to the
        /// single-row read that also needs funcionCodigo.
        /// </summary>
        public BusinessContainer<SusProductoEdicionFuncion> readSusProductoEdicionFunciones(String productoCodigo, String edicionCodigo) {
              return getSusProductosController().readSusProductoEdicionFunciones(productoCodigo,  edicionCodigo);
        }

        /// <summary>
        /// Video rows extend the function key with idioma, making four string key parts in a fixed
        /// order.
        /// </summary>
        public  bool existsSusProductosEdicionesFuncionesVideos(string productoCodigo, string edicionCodigo, string funcionCodigo, string idioma) {
              return getSusProductosController().existsSusProductosEdicionesFuncionesVideos(productoCodigo,  edicionCodigo,  funcionCodigo,  idioma);
        }

        public SusProductosEdicionesFuncionesVideos readSusProductosEdicionesFuncionesVideos(String productoCodigo, String edicionCodigo, String funcionCodigo, String idioma) {
              return getSusProductosController().readSusProductosEdicionesFuncionesVideos(productoCodigo,  edicionCodigo,  funcionCodigo,  idioma);
        }

        /// <summary>
        /// Overload chosen by the (string, int) signature. It returns a container rather than the
        /// single video row returned by the four-string read above.
        /// </summary>
        public BusinessContainer<SusProductosEdicionesFuncionesVideos> readSusProductosEdicionesFuncionesVideos(string searchText, int rows) {
              return getSusProductosController().readSusProductosEdicionesFuncionesVideos(searchText,  rows);
        }

        /// <summary>
        /// Identifies the registration by encryptedRegId, passed as received with no decoding here.
        /// The controller builds the string-to-string dictionary that is returned.
        /// </summary>
        public Dictionary<string, string> readProductosEdicionesFuncionesVideosByRegId(string encryptedRegId, String idioma) {
            return getSusProductosController().readProductosEdicionesFuncionesVideosByRegId(encryptedRegId, idioma);
        }
        /// <summary>
        /// Declared internal, unlike the public members around it, so only code in the same
        /// assembly can call it. It takes product and edition codes in place of a registration id.
        /// </summary>
        internal Dictionary<string, string> readProductosEdicionesFuncionesVideosBySuscripcion(string productoCodigo, string edicionCodigo, String idioma)
        {
            return getSusProductosController().readProductosEdicionesFuncionesVideosBySuscripcion(productoCodigo, edicionCodigo, idioma);
        }

        #endregion SusProductosController

        #region WebRegistroController

        /// <summary>
        /// Method that returns the controller for WebRegistroController
        /// </summary>
        /// <returns>the controller for WebRegistroController</returns>
        public WebRegistroController getWebRegistroController()
        {
            // Third lazy getter, keyed by "WebRegistroController". Registrations, registration
            // users, logins, database structure and updater records all go through the single
            // instance it caches.
            if (controllersInstances.Contains("WebRegistroController"))
                return (WebRegistroController)controllersInstances["WebRegistroController"];

            // Built with the same shared dataBaseAccess and commonAttributes as the other
            // controllers in this file.
            WebRegistroController controller = new WebRegistroController(dataBaseAccess, commonAttributes);
            controllersInstances.Add("WebRegistroController", controller);

            return controller;
        }
                /// <summary>
                /// Creation is delegated entirely. Whether the new WebRegistro is saved or only
                /// built in memory is decided by the controller.
                /// </summary>
                public WebRegistro createWebRegistro() {
            return getWebRegistroController().createWebRegistro();
        }

        public  bool existsWebRegistro(long id) {
              return getWebRegistroController().existsWebRegistro(id);
        }

        public  bool existsWebRegistroByEMail(string email) {
              return getWebRegistroController().existsWebRegistroByEMail(email);
        }

        /// <summary>
        /// One of several existence checks by email. Each forwards to a different controller
        /// method, so they can answer differently for the same address.
        /// </summary>
        public  bool existsWebRegistroByEMailIncompleto(string email) {
              return getWebRegistroController().existsWebRegistroByEMailIncompleto(email);
        }

        public  bool existsWebRegistroByEMailPwd(string email, string password) {
              return getWebRegistroController().existsWebRegistroByEMailPwd(email,  password);
        }

        /// <summary>
        /// Takes both an email and an encrypted registration id, so the controller can compare the
        /// user against registrations other than the one given.
        /// </summary>
        public  bool existsUserInOtherWebRegistro(string email, string encryptedRegId) {
              return getWebRegistroController().existsUserInOtherWebRegistro(email,  encryptedRegId);
        }

        public WebRegistro readWebRegistro(long id) {
              return getWebRegistroController().readWebRegistro(id);
        }

        /// <summary>
        /// Overload of readWebRegistro that takes a string id. A long argument selects the numeric
        /// overload above instead.
        /// </summary>
        public WebRegistro readWebRegistro(String encryptedRegId) {
              return getWebRegistroController().readWebRegistro(encryptedRegId);
        }

        public WebRegistro readWebRegistroByEmail(String email) {
              return getWebRegistroController().readWebRegistroByEmail(email);
        }

        public WebRegistro readWebRegistroByUser(string user) {
                 return getWebRegistroController().readWebRegistroByUser(user);
        }

        public void updateWebRegistro(WebRegistro webRegistro)
        {
               getWebRegistroController().updateWebRegistro(webRegistro);
        }
        public void writeWebRegistro(WebRegistro webRegistro)
        {
               getWebRegistroController().writeWebRegistro(webRegistro);
        }
                /// <summary>
                /// Deletes by numeric id. The overloads below delete by email or by entity, and
                /// each maps to its own controller method.
                /// </summary>
                public  void deleteWebRegistro(long id) {
               getWebRegistroController().deleteWebRegistro(id);
        }


        public  void deleteWebRegistroByEmail(string email) {
               getWebRegistroController().deleteWebRegistroByEmail(email);
        }


        public void deleteWebRegistro(WebRegistro webRegistro)
        {
               getWebRegistroController().deleteWebRegistro(webRegistro);
        }


        /// <summary>
        /// Forwards bUpdate and returns the controller's LockingResult unchanged, so callers must
        /// inspect that value themselves.
        /// </summary>
        public VelvoRia.Utils.Enums.LockingResult lockWebRegistro(WebRegistro webRegistro, bool bUpdate) {
              return getWebRegistroController().lockWebRegistro(webRegistro,  bUpdate);
        }

        public BusinessContainer<WebRegistro> readWebRegistro(String searchText, int rows) {
              return getWebRegistroController().readWebRegistro(searchText,  rows);
        }

        /// <summary>
        /// Hands the whole container to the controller in one call. Any per-item processing or
        /// partial failure is handled there.
        /// </summary>
        public void finalizarWebRegistros(BusinessContainer<WebRegistro> webRegistrosACancelar) {
            getWebRegistroController().finalizarWebRegistros(webRegistrosACancelar);
        }

        /// <summary>
        /// Returns whatever string the controller builds from the registration. Nothing is cached
        /// or altered here.
        /// </summary>
        public string construirCadenaConexion(WebRegistro webRegistro) {
            return getWebRegistroController().construirCadenaConexion(webRegistro);
        }

        /// <summary>
        /// Fourteen arguments are forwarded positionally, and many adjacent ones are strings.
        /// Reordering parameters here or in the controller would still compile but would silently
        /// mix up fields such as the phone parts or the two country values.
        /// </summary>
        public int completarSuscrPagoDirecto(WebRegistro webRegistro, SusProductoEdicionPrecio susProductoEdicionPrecio, int cantidadUsuarios, decimal importeTotal, string idFiscal, string nombre, string nombreEmpresa, string telefonoPais, string telefonoArea, string telefonoNumero, string paisIp, string paisSeleccionado, string aceptaCondiciones, bool regGratuitoPrevio) {
            return getWebRegistroController().completarSuscrPagoDirecto(webRegistro,  susProductoEdicionPrecio,  cantidadUsuarios,  importeTotal,  idFiscal,  nombre,  nombreEmpresa,  telefonoPais,  telefonoArea,  telefonoNumero,  paisIp,  paisSeleccionado,  aceptaCondiciones,  regGratuitoPrevio);
        }

                /// <summary>
                /// Also forwarded positionally, including two decimals for percentage and amount.
                /// This method returns a string, while completarSuscrPagoDirecto returns an int.
                /// </summary>
                public string completarSuscripcion(WebRegistro webRegistro, string idFiscal, string nombre, string nombreEmpresa, string telefonoPais, string telefonoArea, string telefonoNumero, string paisIp, string paisSeleccionado, string aceptaCondiciones, string medioDePago, bool regGratuitoPrevio, decimal ivaPorcentaje, decimal ivaImporte, string tracking) {
                        return getWebRegistroController().completarSuscripcion(webRegistro, idFiscal, nombre, nombreEmpresa, telefonoPais, telefonoArea, telefonoNumero, paisIp, paisSeleccionado, aceptaCondiciones, medioDePago, regGratuitoPrevio, ivaPorcentaje, ivaImporte, tracking);
        }

                /// <summary>
                /// Adds String.Empty as a third argument that callers of this facade cannot supply.
                /// Any other value requires calling the controller directly.
                /// </summary>
                public bool asociarEsquemaLibre(WebRegistro webRegistro, BusinessContainer<SusProductoEdicionFuncion> containerSusProductoEdicionFuncion) {
            return getWebRegistroController().asociarEsquemaLibre(webRegistro, containerSusProductoEdicionFuncion, String.Empty);
        }


        /// <summary>
        /// Takes no arguments and returns nothing, so all of its effects stay inside the
        /// controller.
        /// </summary>
        public void fromBControlTrialToGetResponse() {
            getWebRegistroController().fromBControlTrialToGetResponse();
        }

        /// <summary>
        /// Registration users are handled by the same controller as registrations. They are keyed
        /// by usuarioEMail rather than a numeric id.
        /// </summary>
        public WebRegistroUsuarios createWebRegistroUsuarios() {
            return getWebRegistroController().createWebRegistroUsuarios();
        }

        public  bool existsWebRegistroUsuarios(string usuarioEMail) {
              return getWebRegistroController().existsWebRegistroUsuarios(usuarioEMail);
        }

        public WebRegistroUsuarios readWebRegistroUsuarios(String usuarioEMail) {
              return getWebRegistroController().readWebRegistroUsuarios(usuarioEMail);
        }

        /// <summary>
        /// Returns the controller's key string for the given user email, unchanged.
        /// </summary>
        public string getApiKeyBrickControl(string usuarioEmail) {
            return getWebRegistroController().getApiKeyBrickControl(usuarioEmail);
        }

        public void updateWebRegistroUsuarios(WebRegistroUsuarios webRegistroUsuarios)
        {
               getWebRegistroController().updateWebRegistroUsuarios(webRegistroUsuarios);
        }
        public void writeWebRegistroUsuarios(WebRegistroUsuarios webRegistroUsuarios)
        {
               getWebRegistroController().writeWebRegistroUsuarios(webRegistroUsuarios);
        }
                public  void deleteWebRegistroUsuarios(string usuarioEMail) {
               getWebRegistroController().deleteWebRegistroUsuarios(usuarioEMail);
        }

        public void deleteWebRegistroUsuarios(WebRegistroUsuarios webRegistroUsuarios)
        {
               getWebRegistroController().deleteWebRegistroUsuarios(webRegistroUsuarios);
        }

        /// <summary>
        /// Same locking contract as lockWebRegistro: bUpdate goes in and a LockingResult comes out.
        /// </summary>
        public VelvoRia.Utils.Enums.LockingResult lockWebRegistroUsuarios(WebRegistroUsuarios webRegistroUsuarios, bool bUpdate) {
              return getWebRegistroController().lockWebRegistroUsuarios(webRegistroUsuarios,  bUpdate);
        }

        public BusinessContainer<WebRegistroUsuarios> readWebRegistroUsuarios(String searchText, int rows) {
              return getWebRegistroController().readWebRegistroUsuarios(searchText,  rows);
        }

        /// <summary>
        /// Looks up by a user string and returns whatever string the controller produces.
        /// </summary>
        public string getHisWebRegistroPassword(String user) {
            return getWebRegistroController().getHisWebRegistroPassword(user);
        }
        /// <summary>
        /// The encrypted flag is forwarded so the controller knows how to treat usuario and
        /// password. No conversion happens in this facade.
        /// </summary>
        public LoginInfo loginBrickControl(string usuario, string password, bool encrypted) {
              return getWebRegistroController().loginBrickControl(usuario,  password,  encrypted);
        }

        /// <summary>
        /// The two loginBCSimple overloads differ only by argument count: user and password here, a
        /// single apiKey in the next.
        /// </summary>
        public string loginBCSimple(string user, string password) {
              return getWebRegistroController().loginBCSimple(user,  password);
        }

        public string loginBCSimple(string apiKey) {
              return getWebRegistroController().loginBCSimple(apiKey);
        }

        /// <summary>
        /// Subject and body are forwarded as given. Any delivery and its failures are handled by
        /// the controller.
        /// </summary>
        public  void notificarErroresInternos(string subject, string body) {
               getWebRegistroController().notificarErroresInternos(subject,  body);
        }

        /// <summary>
        /// Returns the controller's bool. userEncrypted and language are passed without decoding.
        /// </summary>
        public bool sendLoginPassword(string userEncrypted, string language) {
            return getWebRegistroController().sendLoginPassword(userEncrypted, language);
        } 

        #region USUARIOS ANONIMOS

        /// <summary>
        /// Each method in this region takes an encrypted user and password and returns the
        /// controller's LoginInfo. They differ only in which controller method is called.
        /// </summary>
        public LoginInfo nuevaPruebaGratuita(string encryptedUser, string encryptedPassword) {
            return getWebRegistroController().nuevaPruebaGratuita(encryptedUser, encryptedPassword);
        }

        public LoginInfo nuevaPruebaGratuitaDesdeHistorico(string encryptedUser, string encryptedPassword) {
            return getWebRegistroController().nuevaPruebaGratuitaDesdeHistorico(encryptedUser, encryptedPassword);
        }

        public LoginInfo suscribirmeDesdeHistorico(string encryptedUser, string encryptedPassword) {
            return getWebRegistroController().suscribirmeDesdeHistorico(encryptedUser, encryptedPassword);
        }

        /// <summary>
        /// Same arguments as nuevaPruebaGratuita but a different controller entry point. Choosing
        /// the wrong one cannot be caught at compile time.
        /// </summary>
        public LoginInfo nuevaPruebaGratuitaSinLoginPrevio(string encryptedUser, string encryptedPassword) {
            return getWebRegistroController().nuevaPruebaGratuitaSinLoginPrevio(encryptedUser, encryptedPassword);
        }

        public LoginInfo suscribirmeSinLoginPrevio(string encryptedUser, string encryptedPassword) {
            return getWebRegistroController().suscribirmeSinLoginPrevio(encryptedUser, encryptedPassword);
        }

        #endregion USUARIOS ANONIMOS

        /// <summary>
        /// Database structure records are also served by the registration controller rather than a
        /// controller of their own.
        /// </summary>
        public BaseDatosEstructura createBaseDatosEstructura() {
            return getWebRegistroController().createBaseDatosEstructura();
        }

        /// <summary>
        /// Keyed by three values, two longs and an int, which must be passed in this order to
        /// address a row.
        /// </summary>
        public  bool existsBaseDatosEstructura(long idVersion, long idSecuencia, int idParcial) {
              return getWebRegistroController().existsBaseDatosEstructura(idVersion,  idSecuencia,  idParcial);
        }

        public BaseDatosEstructura readBaseDatosEstructura(long idVersion, long idSecuencia, int idParcial) {
              return getWebRegistroController().readBaseDatosEstructura(idVersion,  idSecuencia,  idParcial);
        }

        /// <summary>
        /// Counting and paginated reading use the same searchText convention as the other ByFilter
        /// pairs in this file.
        /// </summary>
        public int countBaseDatosEstructuraByFilter(string searchText) {
            return getWebRegistroController().countBaseDatosEstructuraByFilter(searchText);
        }

        public BusinessContainer<BaseDatosEstructura> readBaseDatosEstructuraByFilterPagination(string searchText, int begin, int end) {
              return getWebRegistroController().readBaseDatosEstructuraByFilterPagination(searchText,  begin,  end);
        }


        public void updateBaseDatosEstructura(BaseDatosEstructura baseDatosEstructura)
        {
               getWebRegistroController().updateBaseDatosEstructura(baseDatosEstructura);
        }
        public void writeBaseDatosEstructura(BaseDatosEstructura baseDatosEstructura)
        {
               getWebRegistroController().writeBaseDatosEstructura(baseDatosEstructura);
        }
                /// <summary>
                /// Deleting by key needs all three parts in the same order as the exists and read
                /// methods.
                /// </summary>
                public  void deleteBaseDatosEstructura(long idVersion, long idSecuencia, int idParcial) {
               getWebRegistroController().deleteBaseDatosEstructura(idVersion,  idSecuencia,  idParcial);
        }

        public void deleteBaseDatosEstructura(BaseDatosEstructura baseDatosEstructura)
        {
               getWebRegistroController().deleteBaseDatosEstructura(baseDatosEstructura);
        }

        public BusinessContainer<BaseDatosEstructura> readBaseDatosEstructura(String searchText, int rows) {
              return getWebRegistroController().readBaseDatosEstructura(searchText,  rows);
        }

        /// <summary>
        /// Updater records are keyed by a single long regId, and their calls go through the same
        /// registration controller.
        /// </summary>
        public BaseDatosActualizador createBaseDatosActualizador() {
            return getWebRegistroController().createBaseDatosActualizador();
        }

        public  bool existsBaseDatosActualizador(long regId) {
              return getWebRegistroController().existsBaseDatosActualizador(regId);
        }

        public BaseDatosActualizador readBaseDatosActualizador(long regId) {
              return getWebRegistroController().readBaseDatosActualizador(regId);
        }

        public int countBaseDatosActualizadorByFilter(string searchText) {
            return getWebRegistroController().countBaseDatosActualizadorByFilter(searchText);
        }

        /// <summary>
        /// begin and end are forwarded with no range check here.
        /// </summary>
        public BusinessContainer<BaseDatosActualizador> readBaseDatosActualizadorByFilterPagination(string searchText, int begin, int end) {
              return getWebRegistroController().readBaseDatosActualizadorByFilterPagination(searchText,  begin,  end);
        }


        public void updateBaseDatosActualizador(BaseDatosActualizador baseDatosActualizador)
        {
               getWebRegistroController().updateBaseDatosActualizador(baseDatosActualizador);
        }
        public void writeBaseDatosActualizador(BaseDatosActualizador baseDatosActualizador)
        {
               getWebRegistroController().writeBaseDatosActualizador(baseDatosActualizador);
        }
                /// <summary>
                /// Deletes by regId. The overload after it deletes by entity.
                /// </summary>
                public  void deleteBaseDatosActualizador(long regId) {
               getWebRegistroController().deleteBaseDatosActualizador(regId);
        }

        public void deleteBaseDatosActualizador(BaseDatosActualizador baseDatosActualizador)
        {
               getWebRegistroController().deleteBaseDatosActualizador(baseDatosActualizador);
        }

        public BusinessContainer<BaseDatosActualizador> readBaseDatosActualizador(String searchText, int rows) {
              return getWebRegistroController().readBaseDatosActualizador(searchText,  rows);
        }

        /// <summary>
        /// Returns nothing, so any failure in the controller surfaces only as an exception to the
        /// caller.
        /// </summary>
        public void integrarConCRMNuevoRegistro(WebRegistro webRegistro) {
            getWebRegistroController().integrarConCRMNuevoRegistro(webRegistro);
        }

        #endregion WebRegistroController

    }
}
