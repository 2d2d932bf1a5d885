using System;
using System.Data.OracleClient;
using VelvoRia.Config;
using VelvoRia.Config.Encrypters;
using VelvoRia.Core.Util;
using VelvoRia.Core.Instances;
using VelvoRia.Core.WebVentas.Paypal;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.WebBrickPoints;
using VelvoRia.Utils.Enums;

namespace VelvoRia.Core.WebBrickPoints
{
    #region WebBrickPointsController

    /// <summary>
    /// Controladora WebBrickPoints.
    /// </summary>
    internal class WebBrickPointsController : BaseController
    {
        #region Atributos

        /// <summary>
        /// Used only to decrypt the register id in readWebBPointsCompradosByRegId.
        /// </summary>
        private IEncrypter defaultEncrypter;     // Encriptador por defecto.

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor de la dase.
        /// </summary>
        /// <param name="dataBaseAccess">conexion a la base de datos.</param>
        /// <param name="commonAtributes">Atributos comunes requeridos por los controladores.</param>
        public WebBrickPointsController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
            // The default encrypter holds the key used to decrypt the register ids that arrive
            // encrypted.
            defaultEncrypter = new EncrypterSilverlight();
        }
        #endregion

        #region DataObjects WebBPoints

        #region WebBPoints
        /// <summary>
        /// Creacion de un nuevo WebBPoints.
        /// </summary>
        /// <returns>Nuevo WebBPoints,</returns>
        public WebBPoints createWebBPoints()
        {
            return new WebBPoints();
        }

        /// <summary>
        /// Comprobacion de la existencia de un determinado objeto en la base de datos.
        /// </summary>
        /// <param name="codigo">Codigo de BPoints.</param>
        /// <returns>Existencia o no del objeto.</returns>
        public bool existsWebBPoints(string codigo)
        {
            try
            {
                WebBPointsDataBase webBPointsDataBase = new WebBPointsDataBase(dataBaseAccess);

                webBPointsDataBase.setBPSCodigo(codigo);

                // A persistence or other error is wrapped in OrathorException. Only a false result
                // means the card is missing.
                return webBPointsDataBase.exists();
            }
            catch (PersistenceException perEx)
            {
                throw new OrathorException(perEx.Message, perEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Lee de la base de datos un objeto a partir de sus claves.
        /// </summary>
        /// <param name="codigo">Codigo de BPoints.</param>
        /// <returns>Objeto WebBPoints.</returns>
        public WebBPoints readWebBPoints(string codigo)
        {
            try
            {
                WebBPointsDataBase webBPointsDataBase = new WebBPointsDataBase(dataBaseAccess);

                webBPointsDataBase.setBPSCodigo(codigo);

                // A missing card gives null, not an exception.
                if (!webBPointsDataBase.read())
                {
                    // The price query runs only when the card itself was found.
                    return null;
                }
                else
                {
                    // The card is converted before its prices are read, so the price list starts
                    // empty and is filled in the loop below.
                    WebBPoints webBPoints = objectDataBaseToObject(webBPointsDataBase);

                    // Precios.
                    WebBPointsPreciosDataBaseContainer webBPointsPreciosDataBaseContainer = new WebBPointsPreciosDataBaseContainer(dataBaseAccess);

                    // Prices are loaded with a separate query and added to the list of the card.
                    webBPointsPreciosDataBaseContainer.readByBPoint(codigo);
                    foreach (WebBPointsPreciosDataBase webBPointsPreciosDataBase in webBPointsPreciosDataBaseContainer)
                    {
                        // Prices are added in the order the container returns them.
                        webBPoints.WebBPointsPrecios.Add(objectDataBaseToObject(webBPointsPreciosDataBase));
                    }

                    return webBPoints;
                }
            }
            catch (PersistenceException perEx)
            {
                throw new OrathorException(perEx.Message, perEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Comprueba si un objeto es válido para actualizar.
        /// </summary>
        /// <param name="webBPoints">objeto a validar.</param>
        /// <returns>validez o no del objeto.</returns>
        public bool isValidWebBPoints(WebBPoints webBPoints)
        {
            return webBPoints.IsValid();
        }

        /// <summary>
        /// Actualización de los datos del objeto en la persistencia.
        /// </summary>
        /// <param name="webBPoints">objeto a actualizar.</param>
        public void updateWebBPoints(WebBPoints webBPoints)
        {
            // An object that fails IsValid is neither saved nor reported. The method simply
            // returns, and no transaction is opened.
            if (isValidWebBPoints(webBPoints))
            {
                try
                {
                    getInstance().beginTransaction();

                    WebBPointsDataBase webBPointsDataBase = objectToObjectDataBase(webBPoints);

                    webBPointsDataBase.update();

                    foreach (WebBPointsPrecios webBPointsPrecios in webBPoints.WebBPointsPrecios)
                    {
                        WebBPointsPreciosDataBase webBPointsPreciosDataBase = objectToObjectDataBase(webBPointsPrecios);

                        // Each price is updated if its key already exists and inserted otherwise.
                        // Prices removed from the list are not deleted here.
                        if (webBPointsPreciosDataBase.exists())
                        {
                            webBPointsPreciosDataBase.update();
                        }
                        else
                        {
                            webBPointsPreciosDataBase.write();
                        }
                    }

                    // The card and all its prices are committed together as one unit.
                    getInstance().commitTransaction();

                    // The state is reset only after commit. If an exception is thrown, the object
                    // keeps its previous state.
                    webBPoints.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException perEx)
                {
                    // Deshacemos la operacion en caso de excepcion.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(perEx.Message, perEx);
                }
                catch (Exception ex)
                {
                    // Deshacemos la operacion en caso de excepcion.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Insercion de los datos de un objeto en la persistencia.
        /// </summary>
        /// <param name="webBPoints">objeto a insertar.</param>
        public void writeWebBPoints(WebBPoints webBPoints)
        {
            // An invalid object is not written, and nothing is thrown.
            if (isValidWebBPoints(webBPoints))
            {
                try
                {
                    getInstance().beginTransaction();

                    WebBPointsDataBase webBPointsDataBase = objectToObjectDataBase(webBPoints);

                    webBPointsDataBase.write();

                    foreach (WebBPointsPrecios webBPointsPrecios in webBPoints.WebBPointsPrecios)
                    {
                        WebBPointsPreciosDataBase webBPointsPreciosDataBase = objectToObjectDataBase(webBPointsPrecios);

                        // Every price is inserted. A price whose key already exists makes write
                        // fail, and the card insert is rolled back along with it.
                        webBPointsPreciosDataBase.write();
                    }

                    getInstance().commitTransaction();

                    // The state is reset only after commit.
                    webBPoints.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException perEx)
                {
                    // Deshacemos la operacion en caso de excepcion.
                    getInstance().rollbackTransaction();

                    // PropagateToUI on the persistence error decides whether the UI shows the
                    // message or it is only logged.
                    ActionOnCatch ac = (perEx.PropagateToUI == true ? ActionOnCatch.PropagateToUI : ActionOnCatch.LogAndOK);

                    if (perEx.PropagateToUI)
                    {
                        // Attaches the message to the Codigo field of the object before
                        // rethrowing, so the form can show it next to that field.
                        webBPoints.AddExternalError("Codigo", perEx.Message);
                    }
                    throw new OrathorException(perEx.Message, perEx, ac);
                }
                catch (Exception ex)
                {
                    // Deshacemos la operacion en caso de excepcion.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Elimina el objeto de la persistencia a partir de las claves del mismo.
        /// </summary>
        /// <param name="codigo">Codigo de BPoints.</param>
        public void deleteWebBPoints(string codigo)
        {
            try
            {
                getInstance().beginTransaction();

                // Precios.
                WebBPointsPreciosDataBaseContainer webBPointsPreciosDataBaseContainer = new WebBPointsPreciosDataBaseContainer(dataBaseAccess);

                // The price rows of the card are deleted before the card row, inside the same
                // transaction. If either delete fails, both are rolled back together.
                webBPointsPreciosDataBaseContainer.deleteByBPoint(codigo);

                WebBPointsDataBase webBPointsDataBase = new WebBPointsDataBase(dataBaseAccess);

                webBPointsDataBase.setBPSCodigo(codigo);

                // Proceso del borrado en la persistencia.
                webBPointsDataBase.delete();

                getInstance().commitTransaction();
            }
            catch (PersistenceException perEx)
            {
                // Deshacemos la operacion en caso de excepcion.
                getInstance().rollbackTransaction();

                // The action is carried in the exception so that the object overload can attach
                // the message to the Codigo field.
                ActionOnCatch ac = (perEx.PropagateToUI == true ? ActionOnCatch.PropagateToUI : ActionOnCatch.LogAndOK);

                throw new OrathorException(perEx.Message, perEx, ac);
            }
            catch (Exception ex)
            {
                // Deshacemos la operacion en caso de excepcion.
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Elimina el objeto de la persistencia.
        /// </summary>
        /// <param name="webBPoints">objeto a eliminar.</param>
        public void deleteWebBPoints(WebBPoints webBPoints)
        {
            try
            {
                // Delegates to the overload by key, which deletes prices and card inside one
                // transaction.
                deleteWebBPoints(webBPoints.Codigo);
                // The object is marked deleted only after the delete by key has committed. On
                // failure it keeps its state.
                webBPoints.setDeleted();
            }
            catch (OrathorException orEx)
            {
                // Only errors meant for the UI are attached to the Codigo field. The exception is
                // always rethrown.
                if (orEx.Action == ActionOnCatch.PropagateToUI)
                {
                    webBPoints.AddExternalError("Codigo", orEx.Message);
                }

                // The same exception object is rethrown, so callers still see the action and
                // message it carries.
                throw orEx;
            }
        }

        /// <summary>
        /// Bloqueo de la fila asociada al objeto pasado como argumento.
        /// </summary>
        /// <param name="webBPoints">objeto a bloquear.</param>
        /// <param name="bUpdate">El bloqueo es para actualizar o para bloquear el registro sin mas.</param>
        /// <returns>Resultado del bloqueo.</returns>
        public LockingResult lockWebBPoints(WebBPoints webBPoints, bool bUpdate)
        {
            // This initial value is always overwritten: by a branch of the lock test, by the
            // ORA-00054 case, or by an exception.
            LockingResult lockingResult = LockingResult.Locked;

            try
            {
                getInstance().beginTransaction();

                WebBPointsDataBase webBPointsDataBase = objectToObjectDataBase(webBPoints);

                // When the lock is refused, the transaction is rolled back first. Existence is
                // then checked outside it, to tell a deleted row (DoesntExist) from a row that is
                // present but changed or held (Reloaded).
                if (!webBPointsDataBase.Lock())
                {
                    getInstance().rollbackTransaction();

                    // existsWebBPoints wraps its own errors in OrathorException, so a failure here
                    // is handled by the OrathorException catch below.
                    if (!existsWebBPoints(webBPoints.Codigo))
                    {
                        lockingResult = LockingResult.DoesntExist;
                    }
                    else
                    {
                        lockingResult = LockingResult.Reloaded;
                    }
                }
                else
                {
                    // On success the transaction is left open, so the row lock stays held until a
                    // later commit or rollback on the same instance.
                    lockingResult = LockingResult.Locked;
                }
            }
            catch (PersistenceException perEx)
            {
                // Deshacemos la operacion en caso de excepcion.
                getInstance().rollbackTransaction();
                throw new OrathorException(perEx.Message, perEx);
            }
            catch (OrathorException ex)
            {
                // Rolls back before inspecting the message, so no transaction stays open whether
                // the error is swallowed or rethrown.
                getInstance().rollbackTransaction();

                // ORA-00054 is Oracle's "resource busy" error, raised when a row is already locked
                // by another session and the lock is requested without waiting. It is reported as
                // Reloaded, not thrown, so the caller can reload and retry. Any other message is
                // rethrown.
                if (ex.Message.Contains("ORA-00054"))
                {
                    lockingResult = LockingResult.Reloaded;
                }
                else
                {
                    throw new OrathorException(ex.Message, ex);
                }
            }
            catch (Exception ex)
            {
                // Deshacemos la operacion en caso de excepcion.
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }

            // Locked leaves the transaction open. DoesntExist and Reloaded are returned after
            // rollback.
            return lockingResult;
        }

        /// <summary>
        /// Returns WebBPoints with all the properties filled.
        /// </summary>
        ///<param name="searchText">Text to look for.</param>
        ///<param name="rows">Max number of rows to return.</param>
        /// <returns>WebBPoints list.</returns>
        public BusinessContainer<WebBPoints> readWebBPoints(string searchText, int rows)
        {
            try
            {
                WebBPointsDataBaseContainer webBPointsDataBaseContainer = new WebBPointsDataBaseContainer(dataBaseAccess);

                // Lectura ordenada por defecto por WebBPoints.
                webBPointsDataBaseContainer.readByDesc(searchText, rows);

                // Conversion del resultado a objeto de negocio.
                BusinessContainer<WebBPoints> listWebBPoints = new BusinessContainer<WebBPoints>();
                foreach (WebBPointsDataBase webBPointsData in webBPointsDataBaseContainer)
                {
                    // Each card is converted and then given its own freshly read price list.
                    WebBPoints webBPoints = objectDataBaseToObject(webBPointsData);

                    // Precios.
                    WebBPointsPreciosDataBaseContainer webBPointsPreciosDataBaseContainer = new WebBPointsPreciosDataBaseContainer(dataBaseAccess);

                    // Each card in the list costs one more query to load its prices.
                    webBPointsPreciosDataBaseContainer.readByBPoint(webBPoints.Codigo);
                    foreach (WebBPointsPreciosDataBase webBPointsPreciosDataBase in webBPointsPreciosDataBaseContainer)
                    {
                        webBPoints.WebBPointsPrecios.Add(objectDataBaseToObject(webBPointsPreciosDataBase));
                    }

                    listWebBPoints.Add(webBPoints);
                }

                return listWebBPoints;
            }
            catch (PersistenceException perEx)
            {
                throw new OrathorException(perEx.Message, perEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns claves de WebBPoints.
        /// </summary>
        /// <returns>WebBPoints list.</returns>
        public string[][] getKeysWebBPoints()
        {
            try
            {
                WebBPointsDataBaseContainer webBPointsDataBaseContainer = new WebBPointsDataBaseContainer(dataBaseAccess);

                // Reads every card with an empty search text and a row count of 0, and only the
                // code is kept.
                webBPointsDataBaseContainer.readByDesc(string.Empty, 0);
                // The array is sized from Count before the loop, so each row gets exactly one key
                // array, in container order.
                string[][] result = new string[webBPointsDataBaseContainer.Count][];
                int row = 0;
                foreach (WebBPointsDataBase webBPointsDataBase in webBPointsDataBaseContainer)
                {
                    string[] keys = new string[1];
                    keys[0] = webBPointsDataBase.getBPSCodigo();
                    result[row] = keys;
                    row++;
                }

                return result;
            }
            catch (PersistenceException perEx)
            {
                throw new OrathorException(perEx.Message, perEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Transacciones de base de datos a de objetos de negocio.
        /// </summary>
        /// <param name="webBPointsDataBase">objeto de persistencia.</param>
        /// <returns>objeto de negocio.</returns>
        private WebBPoints objectDataBaseToObject(WebBPointsDataBase webBPointsDataBase)
        {
            WebBPoints webBPoints = new WebBPoints();

            webBPoints.Codigo = webBPointsDataBase.getBPSCodigo();
            webBPoints.Descripcion = webBPointsDataBase.getBPSDescripcion();
            webBPoints.Puntos = webBPointsDataBase.getBPSPuntos();
            webBPoints.Estado = webBPointsDataBase.getBPSEstado();

            // Objects built from a database row start as Unchanged, so they are not seen as
            // needing a save.
            webBPoints.PersistenceState = PersistenceStateEnum.Unchanged;

            return webBPoints;
        }

        /// <summary>
        /// Transacciones de objetos de negocio a de base de datos.
        /// </summary>
        /// <param name="webBPoints">objeto de negocio.</param>
        /// <returns>objeto de persistencia.</returns>
        private WebBPointsDataBase objectToObjectDataBase(WebBPoints webBPoints)
        {
            // A new persistence object is created on each call, holding the current key and
            // values.
            WebBPointsDataBase webBPointsDataBase = new WebBPointsDataBase(dataBaseAccess);

            webBPointsDataBase.setBPSCodigo(webBPoints.Codigo);
            webBPointsDataBase.setBPSDescripcion(webBPoints.Descripcion);
            webBPointsDataBase.setBPSPuntos(webBPoints.Puntos);
            webBPointsDataBase.setBPSEstado(webBPoints.Estado);

            return webBPointsDataBase;
        }
        #endregion

        #region Transacciones

        /// <summary>
        /// Compra una Tarjeta de Puntos en Paypal.
        /// </summary>
        /// <param name="suscrId">Id del suscriptor.</param>
        /// <param name="payerId">Id del pagador.</param>
        /// <param name="webBPointsPrecios">Tipo de precio.</param>
        /// <param name="bppDescripcion">Descripcion de la tarjeta de puntos.</param>
        /// <param name="bppCantidad">Cantidad de puntos.</param>
        /// <param name="idioma">Idioma del usuario.</param>
        /// <param name="usuario">Nombre de usuario.</param>
        /// <returns>Array con 2 elementos, el primero url, el segundo un idCliente encriptado.</returns>
        public string[] comprarTarjetaDePuntosEnPaypal(string suscrId, string payerId, WebBPointsPrecios webBPointsPrecios, string bppDescripcion, long bppCantidad, string idioma, string usuario)
        {
            string url = string.Empty;
            string encryptedMsg = string.Empty;

            try
            {
                // The literal IDIOMA in the configured site URL is replaced by the user's
                // language. Return, cancel and notify URLs are all built from this base.
                string urlBase = Config.Configuration.UrlWebSite.Replace("IDIOMA", idioma);

                SinglePayment payment = new SinglePayment();

                // Development mode sends the payment to the PayPal sandbox, and production sends
                // it to the live endpoint.
                if (Config.Configuration.ModoDesarrollo)
                {
                    payment.PaypalBaseUrl = "https://www.sandbox.paypal.com/cgi-bin/webscr";
                }
                else
                {
                    payment.PaypalBaseUrl = "https://www.paypal.com/cgi-bin/webscr";
                }
                payment.PaypalAccount = Config.Configuration.CuentaPaypal;
                // After paying, the buyer returns to the points page in the same language.
                payment.ReturnUrl = urlBase + "bpoints.aspx";
                // Cancelling returns the buyer to the home of the site in the chosen language.
                payment.CancelUrl = urlBase;
                // PayPal posts the payment notification to this page, and the custom field built
                // below travels with it.
                payment.NotifyUrl = urlBase + "IPNHandler.aspx";

                payment.ItemName = bppDescripcion;
                // The currency of the price row is sent as the PayPal currency code. It is also
                // repeated in the custom field so the notification can be matched against this
                // price.
                payment.CurrencyCode = webBPointsPrecios.Moneda;
                // The number of cards is sent as the PayPal quantity, so PayPal multiplies it by
                // Amount.
                payment.Quantity = bppCantidad.ToString();
                // Rounds the price to two decimals, with halves going away from zero, and formats
                // it with en-US number rules so the decimal separator is always a point whatever
                // the server culture is. For example, 12.345 becomes "12.35" and -12.345 becomes
                // "-12.35". Under a culture such as es-ES, the plain ToString() would give
                // "12,35".
                payment.Amount = Decimal.Round(webBPointsPrecios.Precio, 2, MidpointRounding.AwayFromZero).ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US").NumberFormat);
                // "1" tells PayPal not to ask for a shipping address. NoNote "1" hides the buyer
                // note field.
                payment.NoShipping = "1";
                payment.NoNote = "1";

                // Builds the custom field that comes back with the payment notification. It is
                // "P", then suscrId, payerId, the price code, FechaDesde as dd/MM/yyyy and the
                // currency, joined by '?'. For example: "P?10?ABC?T100?01/02/2024?EUR". Whatever
                // parses this field depends on this field order and date format. Any value that
                // contains '?' will shift the later fields.
                payment.Custom = "P?" +
                                 suscrId + "?" +
                                 payerId + "?" +
                                 webBPointsPrecios.Codigo + "?" +
                                 webBPointsPrecios.FechaDesde.ToString("dd/MM/yyyy") + "?" +
                                 webBPointsPrecios.Moneda;

                url = payment.PaypalBaseUrl;
                // Returns the form target and the encrypted payload. The caller must post both to
                // PayPal.
                encryptedMsg = payment.getEncryptedData();
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }

            // Index 0 is the PayPal URL and index 1 is the encrypted payment data. Both are empty
            // only if an exception was thrown, and in that case this line is not reached.
            return new string[2] { url, encryptedMsg };
        }

        #endregion

        #endregion

        #region DataObjects WebBPointsPrecios

        #region WebBPointsPrecios
        /// <summary>
        /// Creacion de un nuevo WebBPointsPrecios.
        /// </summary>
        /// <returns>Nuevo WebBPointsPrecios,</returns>
        public WebBPointsPrecios createWebBPointsPrecios()
        {
            return new WebBPointsPrecios();
        }

        /// <summary>
        /// Transacciones de base de datos a de objetos de negocio.
        /// </summary>
        /// <param name="webBPointsPreciosDataBase">objeto de persistencia.</param>
        /// <returns>objeto de negocio.</returns>
        private WebBPointsPrecios objectDataBaseToObject(WebBPointsPreciosDataBase webBPointsPreciosDataBase)
        {
            WebBPointsPrecios webBPointsPrecios = new WebBPointsPrecios();

            webBPointsPrecios.Codigo = webBPointsPreciosDataBase.getBPSCodigo();
            webBPointsPrecios.FechaDesde = webBPointsPreciosDataBase.getBPSFechaDesde();
            webBPointsPrecios.Moneda = webBPointsPreciosDataBase.getBPSMoneda();
            webBPointsPrecios.FechaHasta = webBPointsPreciosDataBase.getBPSFechaHasta();
            webBPointsPrecios.Precio = webBPointsPreciosDataBase.getBPSPrecio();

            // A price built from a database row starts as Unchanged.
            webBPointsPrecios.PersistenceState = PersistenceStateEnum.Unchanged;

            return webBPointsPrecios;
        }

        /// <summary>
        /// Transacciones de objetos de negocio a de base de datos.
        /// </summary>
        /// <param name="webBPointsPrecios">objeto de negocio.</param>
        /// <returns>objeto de persistencia.</returns>
        private WebBPointsPreciosDataBase objectToObjectDataBase(WebBPointsPrecios webBPointsPrecios)
        {
            WebBPointsPreciosDataBase webBPointsPreciosDataBase = new WebBPointsPreciosDataBase(dataBaseAccess);

            webBPointsPreciosDataBase.setBPSCodigo(webBPointsPrecios.Codigo);
            webBPointsPreciosDataBase.setBPSFechaDesde(webBPointsPrecios.FechaDesde);
            webBPointsPreciosDataBase.setBPSMoneda(webBPointsPrecios.Moneda);
            webBPointsPreciosDataBase.setBPSFechaHasta(webBPointsPrecios.FechaHasta);
            webBPointsPreciosDataBase.setBPSPrecio(webBPointsPrecios.Precio);

            return webBPointsPreciosDataBase;
        }
        #endregion

        #region WebBPointsComprados
        /// <summary>
        /// Creacion de un nuevo WebBPointsComprados.
        /// </summary>
        /// <returns>Nuevo WebBPointsComprados,</returns>
        public WebBPointsComprados createWebBPointsComprados()
        {
            return new WebBPointsComprados();
        }

        /// <summary>
        /// Comprobacion de la existencia de un determinado objeto en la base de datos.
        /// </summary>
        /// <param name="regId">Codigo usuario.</param>
        /// <param name="susId">Codigo suscriptor.</param>
        /// <param name="compraId">Pedido Nro.</param>
        /// <param name="codigo">Codigo BPoints.</param>
        /// <returns>Existencia o no del objeto.</returns>
        public bool existsWebBPointsComprados(long regId, long susId, long compraId, string codigo)
        {
            try
            {
                WebBPointsCompradosDataBase webBPointsCompradosDataBase = new WebBPointsCompradosDataBase(dataBaseAccess);

                webBPointsCompradosDataBase.setRegId(regId);
                webBPointsCompradosDataBase.setSusId(susId);
                webBPointsCompradosDataBase.setBPSCompraId(compraId);
                webBPointsCompradosDataBase.setBPSCodigo(codigo);

                return webBPointsCompradosDataBase.exists();
            }
            catch (PersistenceException perEx)
            {
                throw new OrathorException(perEx.Message, perEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Lee de la base de datos un objeto a partir de sus claves.
        /// </summary>
        /// <param name="regId">Codigo usuario.</param>
        /// <param name="susId">Codigo suscriptor.</param>
        /// <param name="compraId">Pedido Nro.</param>
        /// <param name="codigo">Codigo BPoints.</param>
        /// <returns>Objeto WebBPointsComprados.</returns>
        public WebBPointsComprados readWebBPointsComprados(long regId, long susId, long compraId, string codigo)
        {
            try
            {
                WebBPointsCompradosDataBase webBPointsCompradosDataBase = new WebBPointsCompradosDataBase(dataBaseAccess);

                webBPointsCompradosDataBase.setRegId(regId);
                webBPointsCompradosDataBase.setSusId(susId);
                webBPointsCompradosDataBase.setBPSCompraId(compraId);
                webBPointsCompradosDataBase.setBPSCodigo(codigo);

                if (!webBPointsCompradosDataBase.read())
                {
                    // A missing purchase gives null.
                    return null;
                }
                else
                {
                    WebBPointsComprados webBPointsComprados = objectDataBaseToObject(webBPointsCompradosDataBase);
                    return webBPointsComprados;
                }
            }
            catch (PersistenceException perEx)
            {
                throw new OrathorException(perEx.Message, perEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Comprueba si un objeto es válido para actualizar.
        /// </summary>
        /// <param name="webBPointsComprados">objeto a validar.</param>
        /// <returns>validez o no del objeto.</returns>
        public bool isValidWebBPointsComprados(WebBPointsComprados webBPointsComprados)
        {
            return webBPointsComprados.IsValid();
        }

        /// <summary>
        /// Actualización de los datos del objeto en la persistencia.
        /// </summary>
        /// <param name="webBPointsComprados">objeto a actualizar.</param>
        public void updateWebBPointsComprados(WebBPointsComprados webBPointsComprados)
        {
            // An invalid object is not updated, and nothing is thrown.
            if (isValidWebBPointsComprados(webBPointsComprados))
            {
                try
                {
                    getInstance().beginTransaction();

                    WebBPointsCompradosDataBase webBPointsCompradosDataBase = objectToObjectDataBase(webBPointsComprados);

                    webBPointsCompradosDataBase.update();

                    getInstance().commitTransaction();

                    webBPointsComprados.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException perEx)
                {
                    // Deshacemos la operacion en caso de excepcion.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(perEx.Message, perEx);
                }
                catch (Exception ex)
                {
                    // Deshacemos la operacion en caso de excepcion.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Insercion de los datos de un objeto en la persistencia.
        /// </summary>
        /// <param name="webBPointsComprados">objeto a insertar.</param>
        public void writeWebBPointsComprados(WebBPointsComprados webBPointsComprados)
        {
            // An invalid object is not written, and nothing is thrown.
            if (isValidWebBPointsComprados(webBPointsComprados))
            {
                try
                {
                    getInstance().beginTransaction();

                    WebBPointsCompradosDataBase webBPointsCompradosDataBase = objectToObjectDataBase(webBPointsComprados);

                    // The purchase id is taken from getNextCompraId for this RegId and SusId
                    // inside the open transaction, just before the insert. Whatever CompraId the
                    // caller set is replaced.
                    webBPointsCompradosDataBase.setBPSCompraId(webBPointsCompradosDataBase.getNextCompraId(webBPointsComprados.RegId, webBPointsComprados.SusId));
                    webBPointsCompradosDataBase.write();
                    // Copies the generated id back to the business object so the caller can see
                    // which purchase was created.
                    webBPointsComprados.CompraId = webBPointsCompradosDataBase.getBPSCompraId();

                    getInstance().commitTransaction();

                    webBPointsComprados.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException perEx)
                {
                    // Deshacemos la operacion en caso de excepcion.
                    getInstance().rollbackTransaction();

                    // PropagateToUI decides whether the message reaches the UI or is only logged.
                    ActionOnCatch ac = (perEx.PropagateToUI == true ? ActionOnCatch.PropagateToUI : ActionOnCatch.LogAndOK);

                    if (perEx.PropagateToUI)
                    {
                        webBPointsComprados.AddExternalError("Codigo", perEx.Message);
                    }
                    throw new OrathorException(perEx.Message, perEx, ac);
                }
                catch (Exception ex)
                {
                    // Deshacemos la operacion en caso de excepcion.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Elimina el objeto de la persistencia a partir de las claves del mismo.
        /// </summary>
        /// <param name="regId">Codigo usuario.</param>
        /// <param name="susId">Codigo suscriptor.</param>
        /// <param name="compraId">Pedido Nro.</param>
        /// <param name="codigo">Codigo BPoints.</param>
        public void deleteWebBPointsComprados(long regId, long susId, long compraId, string codigo)
        {
            try
            {
                getInstance().beginTransaction();

                WebBPointsCompradosDataBase webBPointsCompradosDataBase = new WebBPointsCompradosDataBase(dataBaseAccess);

                webBPointsCompradosDataBase.setRegId(regId);
                webBPointsCompradosDataBase.setSusId(susId);
                webBPointsCompradosDataBase.setBPSCompraId(compraId);
                webBPointsCompradosDataBase.setBPSCodigo(codigo);

                // Proceso del borrado en la persistencia.
                webBPointsCompradosDataBase.delete();

                getInstance().commitTransaction();
            }
            catch (PersistenceException perEx)
            {
                // Deshacemos la operacion en caso de excepcion.
                getInstance().rollbackTransaction();

                // The action is carried in the exception so that the object overload can attach
                // the message.
                ActionOnCatch ac = (perEx.PropagateToUI == true ? ActionOnCatch.PropagateToUI : ActionOnCatch.LogAndOK);

                throw new OrathorException(perEx.Message, perEx, ac);
            }
            catch (Exception ex)
            {
                // Deshacemos la operacion en caso de excepcion.
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Elimina el objeto de la persistencia.
        /// </summary>
        /// <param name="webBPointsComprados">objeto a eliminar.</param>
        public void deleteWebBPointsComprados(WebBPointsComprados webBPointsComprados)
        {
            try
            {
                // Deletes by the four key parts of the purchase.
                deleteWebBPointsComprados(webBPointsComprados.RegId, webBPointsComprados.SusId, webBPointsComprados.CompraId, webBPointsComprados.Codigo);
                webBPointsComprados.setDeleted();
            }
            catch (OrathorException orEx)
            {
                // Only errors meant for the UI are attached to the object. The exception is always
                // rethrown.
                if (orEx.Action == ActionOnCatch.PropagateToUI)
                {
                    webBPointsComprados.AddExternalError("Codigo", orEx.Message);
                }

                throw orEx;
            }
        }

        /// <summary>
        /// Bloqueo de la fila asociada al objeto pasado como argumento.
        /// </summary>
        /// <param name="webBPointsComprados">objeto a bloquear.</param>
        /// <param name="bUpdate">El bloqueo es para actualizar o para bloquear el registro sin mas.</param>
        /// <returns>Resultado del bloqueo.</returns>
        public LockingResult lockWebBPointsComprados(WebBPointsComprados webBPointsComprados, bool bUpdate)
        {
            LockingResult lockingResult = LockingResult.Locked;

            try
            {
                getInstance().beginTransaction();

                WebBPointsCompradosDataBase webBPointsCompradosDataBase = objectToObjectDataBase(webBPointsComprados);

                // When the lock is refused, the transaction is rolled back. Existence is then
                // checked to tell DoesntExist from Reloaded.
                if (!webBPointsCompradosDataBase.Lock())
                {
                    getInstance().rollbackTransaction();

                    if (!existsWebBPointsComprados(webBPointsComprados.RegId, webBPointsComprados.SusId, webBPointsComprados.CompraId, webBPointsComprados.Codigo))
                    {
                        lockingResult = LockingResult.DoesntExist;
                    }
                    else
                    {
                        lockingResult = LockingResult.Reloaded;
                    }
                }
                else
                {
                    // On success the transaction is left open, so the row lock stays held.
                    lockingResult = LockingResult.Locked;
                }
            }
            catch (PersistenceException perEx)
            {
                // Deshacemos la operacion en caso de excepcion.
                getInstance().rollbackTransaction();
                throw new OrathorException(perEx.Message, perEx);
            }
            catch (OrathorException ex)
            {
                getInstance().rollbackTransaction();

                // ORA-00054 means the row is locked by another session. It is turned into
                // Reloaded, and any other OrathorException is rethrown.
                if (ex.Message.Contains("ORA-00054"))
                {
                    lockingResult = LockingResult.Reloaded;
                }
                else
                {
                    throw new OrathorException(ex.Message, ex);
                }
            }
            catch (Exception ex)
            {
                // Deshacemos la operacion en caso de excepcion.
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }

            return lockingResult;
        }

        /// <summary>
        /// Returns WebBPointsComprados with all the properties filled.
        /// </summary>
        ///<param name="searchText">Text to look for.</param>
        ///<param name="rows">Max number of rows to return.</param>
        /// <returns>WebBPointsComprados list.</returns>
        public BusinessContainer<WebBPointsComprados> readWebBPointsComprados(string searchText, int rows)
        {
            try
            {
                WebBPointsCompradosDataBaseContainer webBPointsCompradosDataBaseContainer = new WebBPointsCompradosDataBaseContainer(dataBaseAccess);

                // Lectura ordenada por defecto por WebBPointsComprados.
                webBPointsCompradosDataBaseContainer.readByDesc(searchText, rows);

                // Conversion del resultado a objeto de negocio.
                BusinessContainer<WebBPointsComprados> listWebBPointsComprados = new BusinessContainer<WebBPointsComprados>();
                foreach (WebBPointsCompradosDataBase webBPointsCompradosData in webBPointsCompradosDataBaseContainer)
                {
                    // Purchases are returned without the card description. Only
                    // readWebBPointsCompradosByRegId fills it.
                    listWebBPointsComprados.Add(objectDataBaseToObject(webBPointsCompradosData));
                }

                return listWebBPointsComprados;
            }
            catch (PersistenceException perEx)
            {
                throw new OrathorException(perEx.Message, perEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns claves de WebBPointsComprados.
        /// </summary>
        /// <returns>WebBPointsComprados list.</returns>
        public string[][] getKeysWebBPointsComprados()
        {
            try
            {
                WebBPointsCompradosDataBaseContainer webBPointsCompradosDataBaseContainer = new WebBPointsCompradosDataBaseContainer(dataBaseAccess);

                // Reads with an empty search text and 0 rows. Each row yields RegId, SusId,
                // CompraId and Codigo, in that order.
                webBPointsCompradosDataBaseContainer.readByDesc(string.Empty, 0);
                string[][] result = new string[webBPointsCompradosDataBaseContainer.Count][];
                int row = 0;
                foreach (WebBPointsCompradosDataBase webBPointsCompradosDataBase in webBPointsCompradosDataBaseContainer)
                {
                    string[] keys = new string[4];
                    keys[0] = webBPointsCompradosDataBase.getRegId().ToString();
                    keys[1] = webBPointsCompradosDataBase.getSusId().ToString();
                    keys[2] = webBPointsCompradosDataBase.getBPSCompraId().ToString();
                    keys[3] = webBPointsCompradosDataBase.getBPSCodigo();
                    result[row] = keys;
                    row++;
                }

                return result;
            }
            catch (PersistenceException perEx)
            {
                throw new OrathorException(perEx.Message, perEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Transacciones de base de datos a de objetos de negocio.
        /// </summary>
        /// <param name="webBPointsCompradosDataBase">objeto de persistencia.</param>
        /// <returns>objeto de negocio.</returns>
        private WebBPointsComprados objectDataBaseToObject(WebBPointsCompradosDataBase webBPointsCompradosDataBase)
        {
            WebBPointsComprados webBPointsComprados = new WebBPointsComprados();

            webBPointsComprados.RegId = webBPointsCompradosDataBase.getRegId();
            webBPointsComprados.SusId = webBPointsCompradosDataBase.getSusId();
            webBPointsComprados.CompraId = webBPointsCompradosDataBase.getBPSCompraId();
            webBPointsComprados.Codigo = webBPointsCompradosDataBase.getBPSCodigo();
            webBPointsComprados.CompraUsuario = webBPointsCompradosDataBase.getBPSCompraUsuario();
            webBPointsComprados.CompraFecha = webBPointsCompradosDataBase.getBPSCompraFecha();
            webBPointsComprados.CompraPuntos = webBPointsCompradosDataBase.getBPSCompraPuntos();
            webBPointsComprados.CompraMoneda = webBPointsCompradosDataBase.getBPSCompraMoneda();
            webBPointsComprados.CompraPrecio = webBPointsCompradosDataBase.getBPSCompraPrecio();
            webBPointsComprados.CompraIdCupon = webBPointsCompradosDataBase.getBPSCompraIdCupon();
            webBPointsComprados.CompraDescuento = webBPointsCompradosDataBase.getBPSCompraDescuento();
            webBPointsComprados.CompraPagoMedio = webBPointsCompradosDataBase.getBPSCompraPagoMedio();
            webBPointsComprados.CompraPagoTransaccionId = webBPointsCompradosDataBase.getBPSCompraPagoTransaccionId();
            webBPointsComprados.CompraPagoTransaccionTipo = webBPointsCompradosDataBase.getBPSCompraPagoTransaccionTipo();
            webBPointsComprados.CompraPagoFecha = webBPointsCompradosDataBase.getBPSCompraPagoFecha();
            webBPointsComprados.CompraPagoEstado = webBPointsCompradosDataBase.getBPSCompraPagoEstado();
            webBPointsComprados.CompraPagoImporte = webBPointsCompradosDataBase.getBPSCompraPagoImporte();
            webBPointsComprados.CompraPagoMoneda = webBPointsCompradosDataBase.getBPSCompraPagoMoneda();
            webBPointsComprados.CompraPagoPagadorId = webBPointsCompradosDataBase.getBPSCompraPagoPagadorId();
            webBPointsComprados.CompraPagoPagadorEstado = webBPointsCompradosDataBase.getBPSCompraPagoPagadorEstado();
            webBPointsComprados.CompraFacturaEmpresa = webBPointsCompradosDataBase.getBPSCompraFacturaEmpresa();
            webBPointsComprados.CompraFacturaSerie = webBPointsCompradosDataBase.getBPSCompraFacturaSerie();
            webBPointsComprados.CompraFacturaNumero = webBPointsCompradosDataBase.getBPSCompraFacturaNumero();
            webBPointsComprados.CompraFacturaFecha = webBPointsCompradosDataBase.getBPSCompraFacturaFecha();

            // A purchase built from a database row starts as Unchanged.
            webBPointsComprados.PersistenceState = PersistenceStateEnum.Unchanged;

            return webBPointsComprados;
        }

        /// <summary>
        /// Transacciones de objetos de negocio a de base de datos.
        /// </summary>
        /// <param name="webBPointsComprados">objeto de negocio.</param>
        /// <returns>objeto de persistencia.</returns>
        private WebBPointsCompradosDataBase objectToObjectDataBase(WebBPointsComprados webBPointsComprados)
        {
            WebBPointsCompradosDataBase webBPointsCompradosDataBase = new WebBPointsCompradosDataBase(dataBaseAccess);

            webBPointsCompradosDataBase.setRegId(webBPointsComprados.RegId);
            webBPointsCompradosDataBase.setSusId(webBPointsComprados.SusId);
            // The CompraId is part of the key, so it must match the stored row for update, delete
            // and lock.
            webBPointsCompradosDataBase.setBPSCompraId(webBPointsComprados.CompraId);
            webBPointsCompradosDataBase.setBPSCodigo(webBPointsComprados.Codigo);
            webBPointsCompradosDataBase.setBPSCompraUsuario(webBPointsComprados.CompraUsuario);
            webBPointsCompradosDataBase.setBPSCompraFecha(webBPointsComprados.CompraFecha);
            webBPointsCompradosDataBase.setBPSCompraPuntos(webBPointsComprados.CompraPuntos);
            webBPointsCompradosDataBase.setBPSCompraMoneda(webBPointsComprados.CompraMoneda);
            webBPointsCompradosDataBase.setBPSCompraPrecio(webBPointsComprados.CompraPrecio);
            webBPointsCompradosDataBase.setBPSCompraIdCupon(webBPointsComprados.CompraIdCupon);
            webBPointsCompradosDataBase.setBPSCompraDescuento(webBPointsComprados.CompraDescuento);
            webBPointsCompradosDataBase.setBPSCompraPagoMedio(webBPointsComprados.CompraPagoMedio);
            webBPointsCompradosDataBase.setBPSCompraPagoTransaccionId(webBPointsComprados.CompraPagoTransaccionId);
            webBPointsCompradosDataBase.setBPSCompraPagoTransaccionTipo(webBPointsComprados.CompraPagoTransaccionTipo);
            webBPointsCompradosDataBase.setBPSCompraPagoFecha(webBPointsComprados.CompraPagoFecha);
            webBPointsCompradosDataBase.setBPSCompraPagoEstado(webBPointsComprados.CompraPagoEstado);
            webBPointsCompradosDataBase.setBPSCompraPagoImporte(webBPointsComprados.CompraPagoImporte);
            webBPointsCompradosDataBase.setBPSCompraPagoMoneda(webBPointsComprados.CompraPagoMoneda);
            webBPointsCompradosDataBase.setBPSCompraPagoPagadorId(webBPointsComprados.CompraPagoPagadorId);
            webBPointsCompradosDataBase.setBPSCompraPagoPagadorEstado(webBPointsComprados.CompraPagoPagadorEstado);
            webBPointsCompradosDataBase.setBPSCompraFacturaEmpresa(webBPointsComprados.CompraFacturaEmpresa);
            webBPointsCompradosDataBase.setBPSCompraFacturaSerie(webBPointsComprados.CompraFacturaSerie);
            webBPointsCompradosDataBase.setBPSCompraFacturaNumero(webBPointsComprados.CompraFacturaNumero);
            webBPointsCompradosDataBase.setBPSCompraFacturaFecha(webBPointsComprados.CompraFacturaFecha);

            return webBPointsCompradosDataBase;
        }

        #endregion

        #region Transacciones

        /// <summary>
        /// Lee de la base de datos WebBPointsComprados dado un regId con todos los WebBPoints asociados.
        /// </summary>
        /// <param name="encryptedRegId">Codigo de registro encriptado, siempre se pasa encriptado.</param>
        /// <returns>Lista de WebBPointsComprados.</returns>
        public BusinessContainer<WebBPointsComprados> readWebBPointsCompradosByRegId(string encryptedRegId)
        {
            try
            {
                // The register id always arrives encrypted. It is decrypted with the default key
                // of defaultEncrypter and parsed as a long. A value that does not decrypt, or does
                // not parse as a number, ends in the generic catch and is rethrown as
                // OrathorException.
                long regId = long.Parse(defaultEncrypter.DecryptString(encryptedRegId, defaultEncrypter.getDefaultKey()));

                WebBPointsCompradosDataBaseContainer webBPointsCompradosDataBaseContainer = new WebBPointsCompradosDataBaseContainer(dataBaseAccess);

                // Reads every purchase registered under the decrypted id.
                webBPointsCompradosDataBaseContainer.readByRegId(regId);

                // Conversion del resultado a objeto de negocio.
                BusinessContainer<WebBPointsComprados> listWebBPointsComprados = new BusinessContainer<WebBPointsComprados>();
                // The purchases are converted in the order returned by readByRegId.
                foreach (WebBPointsCompradosDataBase webBPointsCompradosData in webBPointsCompradosDataBaseContainer)
                {
                    WebBPointsComprados webBPointsComprados = objectDataBaseToObject(webBPointsCompradosData);

                    // One card lookup is made per purchase to fill TarjetaDesc. If the card no
                    // longer exists, TarjetaDesc is left unset and the purchase is still returned.
                    WebBPoints webBPoints = readWebBPoints(webBPointsComprados.Codigo);

                    if (webBPoints != null)
                    {
                        // The description of the card is copied onto the purchase for display.
                        webBPointsComprados.TarjetaDesc = webBPoints.Descripcion;
                    }

                    // Every purchase is added, whether or not its card was found.
                    listWebBPointsComprados.Add(webBPointsComprados);
                }

                return listWebBPointsComprados;
            }
            catch (PersistenceException perEx)
            {
                throw new OrathorException(perEx.Message, perEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        #endregion

        #endregion
        
        #region DataObjects WebBPointsConsumidos

        #region WebBPointsConsumidos
        /// <summary>
        /// Creacion de un nuevo WebBPointsConsumidos.
        /// </summary>
        /// <returns>Nuevo WebBPointsConsumidos,</returns>
        public WebBPointsConsumidos createWebBPointsConsumidos()
        {
            return new WebBPointsConsumidos();
        }

        /// <summary>
        /// Comprobacion de la existencia de un determinado objeto en la base de datos.
        /// </summary>
        /// <param name="regId">Codigo de usuario.</param>
        /// <param name="susId">Codigo de suscriptor.</param>
        /// <param name="consumoId">Codigo de consumo.</param>
        /// <param name="codigo">Codigo de Servicio.</param>
        /// <returns>Existencia o no del objeto.</returns>
        public bool existsWebBPointsConsumidos(long regId, long susId, long consumoId, string codigo)
        {
            try
            {
                WebBPointsConsumidosDataBase webBPointsConsumidosDataBase = new WebBPointsConsumidosDataBase(dataBaseAccess);

                webBPointsConsumidosDataBase.setRegId(regId);
                webBPointsConsumidosDataBase.setSusId(susId);
                webBPointsConsumidosDataBase.setBPSConsumoId(consumoId);
                webBPointsConsumidosDataBase.setSERCodigo(codigo);

                return webBPointsConsumidosDataBase.exists();
            }
            catch (PersistenceException perEx)
            {
                throw new OrathorException(perEx.Message, perEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Lee de la base de datos un objeto a partir de sus claves.
        /// </summary>
        /// <param name="regId">Codigo de usuario.</param>
        /// <param name="susId">Codigo de suscriptor.</param>
        /// <param name="consumoId">Codigo de consumo.</param>
        /// <param name="codigo">Codigo de Servicio.</param>
        /// <returns>Objeto WebBPointsConsumidos.</returns>
        public WebBPointsConsumidos readWebBPointsConsumidos(long regId, long susId, long consumoId, string codigo)
        {
            try
            {
                WebBPointsConsumidosDataBase webBPointsConsumidosDataBase = new WebBPointsConsumidosDataBase(dataBaseAccess);

                webBPointsConsumidosDataBase.setRegId(regId);
                webBPointsConsumidosDataBase.setSusId(susId);
                webBPointsConsumidosDataBase.setBPSConsumoId(consumoId);
                webBPointsConsumidosDataBase.setSERCodigo(codigo);

                if (!webBPointsConsumidosDataBase.read())
                {
                    // A missing consumption gives null, not an exception.
                    return null;
                }
                else
                {
                    WebBPointsConsumidos webBPointsConsumidos = objectDataBaseToObject(webBPointsConsumidosDataBase);
                    return webBPointsConsumidos;
                }
            }
            catch (PersistenceException perEx)
            {
                throw new OrathorException(perEx.Message, perEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Comprueba si un objeto es válido para actualizar.
        /// </summary>
        /// <param name="webBPointsConsumidos">objeto a validar.</param>
        /// <returns>validez o no del objeto.</returns>
        public bool isValidWebBPointsConsumidos(WebBPointsConsumidos webBPointsConsumidos)
        {
            return webBPointsConsumidos.IsValid();
        }

        /// <summary>
        /// Actualización de los datos del objeto en la persistencia.
        /// </summary>
        /// <param name="webBPointsConsumidos">objeto a actualizar.</param>
        public void updateWebBPointsConsumidos(WebBPointsConsumidos webBPointsConsumidos)
        {
            // An invalid object is not updated, and nothing is thrown.
            if (isValidWebBPointsConsumidos(webBPointsConsumidos))
            {
                try
                {
                    getInstance().beginTransaction();

                    WebBPointsConsumidosDataBase webBPointsConsumidosDataBase = objectToObjectDataBase(webBPointsConsumidos);

                    webBPointsConsumidosDataBase.update();

                    getInstance().commitTransaction();

                    webBPointsConsumidos.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException perEx)
                {
                    // Deshacemos la operacion en caso de excepcion.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(perEx.Message, perEx);
                }
                catch (Exception ex)
                {
                    // Deshacemos la operacion en caso de excepcion.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Insercion de los datos de un objeto en la persistencia.
        /// </summary>
        /// <param name="webBPointsConsumidos">objeto a insertar.</param>
        public void writeWebBPointsConsumidos(WebBPointsConsumidos webBPointsConsumidos)
        {
            // An invalid object is not written, and nothing is thrown.
            if (isValidWebBPointsConsumidos(webBPointsConsumidos))
            {
                try
                {
                    getInstance().beginTransaction();

                    WebBPointsConsumidosDataBase webBPointsConsumidosDataBase = objectToObjectDataBase(webBPointsConsumidos);

                    webBPointsConsumidosDataBase.write();

                    getInstance().commitTransaction();

                    webBPointsConsumidos.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException perEx)
                {
                    // Deshacemos la operacion en caso de excepcion.
                    getInstance().rollbackTransaction();

                    // PropagateToUI decides whether the message reaches the UI or is only logged.
                    ActionOnCatch ac = (perEx.PropagateToUI == true ? ActionOnCatch.PropagateToUI : ActionOnCatch.LogAndOK);

                    if (perEx.PropagateToUI)
                    {
                        webBPointsConsumidos.AddExternalError("Codigo", perEx.Message);
                    }
                    throw new OrathorException(perEx.Message, perEx, ac);
                }
                catch (Exception ex)
                {
                    // Deshacemos la operacion en caso de excepcion.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Elimina el objeto de la persistencia a partir de las claves del mismo.
        /// </summary>
        /// <param name="regId">Codigo de usuario.</param>
        /// <param name="susId">Codigo de suscriptor.</param>
        /// <param name="consumoId">Codigo de consumo.</param>
        /// <param name="codigo">Codigo de Servicio.</param>
        public void deleteWebBPointsConsumidos(long regId, long susId, long consumoId, string codigo)
        {
            try
            {
                getInstance().beginTransaction();

                WebBPointsConsumidosDataBase webBPointsConsumidosDataBase = new WebBPointsConsumidosDataBase(dataBaseAccess);

                webBPointsConsumidosDataBase.setRegId(regId);
                webBPointsConsumidosDataBase.setSusId(susId);
                webBPointsConsumidosDataBase.setBPSConsumoId(consumoId);
                webBPointsConsumidosDataBase.setSERCodigo(codigo);

                // Proceso del borrado en la persistencia.
                webBPointsConsumidosDataBase.delete();

                getInstance().commitTransaction();
            }
            catch (PersistenceException perEx)
            {
                // Deshacemos la operacion en caso de excepcion.
                getInstance().rollbackTransaction();

                // The action is carried in the exception so that the object overload can attach
                // the message.
                ActionOnCatch ac = (perEx.PropagateToUI == true ? ActionOnCatch.PropagateToUI : ActionOnCatch.LogAndOK);

                throw new OrathorException(perEx.Message, perEx, ac);
            }
            catch (Exception ex)
            {
                // Deshacemos la operacion en caso de excepcion.
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Elimina el objeto de la persistencia.
        /// </summary>
        /// <param name="webBPointsConsumidos">objeto a eliminar.</param>
        public void deleteWebBPointsConsumidos(WebBPointsConsumidos webBPointsConsumidos)
        {
            try
            {
                // Deletes by the four key parts of the consumption.
                deleteWebBPointsConsumidos(webBPointsConsumidos.RegId, webBPointsConsumidos.SusId, webBPointsConsumidos.ConsumoId, webBPointsConsumidos.Codigo);
                webBPointsConsumidos.setDeleted();
            }
            catch (OrathorException orEx)
            {
                // Only errors meant for the UI are attached to the object. The exception is always
                // rethrown.
                if (orEx.Action == ActionOnCatch.PropagateToUI)
                {
                    webBPointsConsumidos.AddExternalError("Codigo", orEx.Message);
                }

                throw orEx;
            }
        }

        /// <summary>
        /// Bloqueo de la fila asociada al objeto pasado como argumento.
        /// </summary>
        /// <param name="webBPointsConsumidos">objeto a bloquear.</param>
        /// <param name="bUpdate">El bloqueo es para actualizar o para bloquear el registro sin mas.</param>
        /// <returns>Resultado del bloqueo.</returns>
        public LockingResult lockWebBPointsConsumidos(WebBPointsConsumidos webBPointsConsumidos, bool bUpdate)
        {
            LockingResult lockingResult = LockingResult.Locked;

            try
            {
                getInstance().beginTransaction();

                WebBPointsConsumidosDataBase webBPointsConsumidosDataBase = objectToObjectDataBase(webBPointsConsumidos);

                // When the lock is refused, the transaction is rolled back. Existence is then
                // checked to tell DoesntExist from Reloaded.
                if (!webBPointsConsumidosDataBase.Lock())
                {
                    getInstance().rollbackTransaction();

                    if (!existsWebBPointsConsumidos(webBPointsConsumidos.RegId, webBPointsConsumidos.SusId, webBPointsConsumidos.ConsumoId, webBPointsConsumidos.Codigo))
                    {
                        lockingResult = LockingResult.DoesntExist;
                    }
                    else
                    {
                        lockingResult = LockingResult.Reloaded;
                    }
                }
                else
                {
                    // On success the transaction is left open, so the row lock stays held.
                    lockingResult = LockingResult.Locked;
                }
            }
            catch (PersistenceException perEx)
            {
                // Deshacemos la operacion en caso de excepcion.
                getInstance().rollbackTransaction();
                throw new OrathorException(perEx.Message, perEx);
            }
            catch (OrathorException ex)
            {
                getInstance().rollbackTransaction();

                // ORA-00054 means the row is locked by another session. It is turned into
                // Reloaded, and any other OrathorException is rethrown.
                if (ex.Message.Contains("ORA-00054"))
                {
                    lockingResult = LockingResult.Reloaded;
                }
                else
                {
                    throw new OrathorException(ex.Message, ex);
                }
            }
            catch (Exception ex)
            {
                // Deshacemos la operacion en caso de excepcion.
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }

            return lockingResult;
        }

        /// <summary>
        /// Returns WebBPointsConsumidos with all the properties filled.
        /// </summary>
        ///<param name="searchText">Text to look for.</param>
        ///<param name="rows">Max number of rows to return.</param>
        /// <returns>WebBPointsConsumidos list.</returns>
        public BusinessContainer<WebBPointsConsumidos> readWebBPointsConsumidos(string searchText, int rows)
        {
            try
            {
                WebBPointsConsumidosDataBaseContainer webBPointsConsumidosDataBaseContainer = new WebBPointsConsumidosDataBaseContainer(dataBaseAccess);

                // Lectura ordenada por defecto por WebBPointsConsumidos.
                webBPointsConsumidosDataBaseContainer.readByDesc(searchText, rows);

                // Conversion del resultado a objeto de negocio.
                BusinessContainer<WebBPointsConsumidos> listWebBPointsConsumidos = new BusinessContainer<WebBPointsConsumidos>();
                foreach (WebBPointsConsumidosDataBase webBPointsConsumidosData in webBPointsConsumidosDataBaseContainer)
                {
                    listWebBPointsConsumidos.Add(objectDataBaseToObject(webBPointsConsumidosData));
                }

                return listWebBPointsConsumidos;
            }
            catch (PersistenceException perEx)
            {
                throw new OrathorException(perEx.Message, perEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns claves de WebBPointsConsumidos.
        /// </summary>
        /// <returns>WebBPointsConsumidos list.</returns>
        public string[][] getKeysWebBPointsConsumidos()
        {
            try
            {
                WebBPointsConsumidosDataBaseContainer webBPointsConsumidosDataBaseContainer = new WebBPointsConsumidosDataBaseContainer(dataBaseAccess);

                // Each row yields RegId, SusId, ConsumoId and service Codigo, in that order.
                webBPointsConsumidosDataBaseContainer.readByDesc(string.Empty, 0);
                string[][] result = new string[webBPointsConsumidosDataBaseContainer.Count][];
                int row = 0;
                foreach (WebBPointsConsumidosDataBase webBPointsConsumidosDataBase in webBPointsConsumidosDataBaseContainer)
                {
                    string[] keys = new string[4];
                    keys[0] = webBPointsConsumidosDataBase.getRegId().ToString();
                    keys[1] = webBPointsConsumidosDataBase.getSusId().ToString();
                    keys[2] = webBPointsConsumidosDataBase.getBPSConsumoId().ToString();
                    keys[3] = webBPointsConsumidosDataBase.getSERCodigo();
                    result[row] = keys;
                    row++;
                }

                return result;
            }
            catch (PersistenceException perEx)
            {
                throw new OrathorException(perEx.Message, perEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Transacciones de base de datos a de objetos de negocio.
        /// </summary>
        /// <param name="webBPointsConsumidosDataBase">objeto de persistencia.</param>
        /// <returns>objeto de negocio.</returns>
        private WebBPointsConsumidos objectDataBaseToObject(WebBPointsConsumidosDataBase webBPointsConsumidosDataBase)
        {
            WebBPointsConsumidos webBPointsConsumidos = new WebBPointsConsumidos();

            webBPointsConsumidos.RegId = webBPointsConsumidosDataBase.getRegId();
            webBPointsConsumidos.SusId = webBPointsConsumidosDataBase.getSusId();
            webBPointsConsumidos.ConsumoId = webBPointsConsumidosDataBase.getBPSConsumoId();
            webBPointsConsumidos.Codigo = webBPointsConsumidosDataBase.getSERCodigo();
            webBPointsConsumidos.ConsumoFechaSolicitud = webBPointsConsumidosDataBase.getBPSConsumoFechaSolicitud();
            webBPointsConsumidos.ConsumoFechaFinalizacion = webBPointsConsumidosDataBase.getBPSConsumoFechaFinalizacion();
            webBPointsConsumidos.ConsumoPuntos = webBPointsConsumidosDataBase.getBPSConsumoPuntos();
            webBPointsConsumidos.ConsumoUsuario = webBPointsConsumidosDataBase.getBPSConsumoUsuario();
            webBPointsConsumidos.ConsumoEstado = webBPointsConsumidosDataBase.getBPSConsumoEstado();

            // A consumption built from a database row starts as Unchanged.
            webBPointsConsumidos.PersistenceState = PersistenceStateEnum.Unchanged;

            return webBPointsConsumidos;
        }

        /// <summary>
        /// Transacciones de objetos de negocio a de base de datos.
        /// </summary>
        /// <param name="webBPointsConsumidos">objeto de negocio.</param>
        /// <returns>objeto de persistencia.</returns>
        private WebBPointsConsumidosDataBase objectToObjectDataBase(WebBPointsConsumidos webBPointsConsumidos)
        {
            WebBPointsConsumidosDataBase webBPointsConsumidosDataBase = new WebBPointsConsumidosDataBase(dataBaseAccess);

            webBPointsConsumidosDataBase.setRegId(webBPointsConsumidos.RegId);
            webBPointsConsumidosDataBase.setSusId(webBPointsConsumidos.SusId);
            // The key is RegId, SusId, ConsumoId and service code. All four must match the stored
            // row.
            webBPointsConsumidosDataBase.setBPSConsumoId(webBPointsConsumidos.ConsumoId);
            webBPointsConsumidosDataBase.setSERCodigo(webBPointsConsumidos.Codigo);
            webBPointsConsumidosDataBase.setBPSConsumoFechaSolicitud(webBPointsConsumidos.ConsumoFechaSolicitud);
            webBPointsConsumidosDataBase.setBPSConsumoFechaFinalizacion(webBPointsConsumidos.ConsumoFechaFinalizacion);
            webBPointsConsumidosDataBase.setBPSConsumoPuntos(webBPointsConsumidos.ConsumoPuntos);
            webBPointsConsumidosDataBase.setBPSConsumoUsuario(webBPointsConsumidos.ConsumoUsuario);
            webBPointsConsumidosDataBase.setBPSConsumoEstado(webBPointsConsumidos.ConsumoEstado);

            return webBPointsConsumidosDataBase;
        }

        #endregion

        #endregion

        #region DataObjects WebServicios

        #region WebServicios
        /// <summary>
        /// Creacion de un nuevo WebServicios.
        /// </summary>
        /// <returns>Nuevo WebServicios,</returns>
        public WebServicios createWebServicios()
        {
            return new WebServicios();
        }

        /// <summary>
        /// Comprobacion de la existencia de un determinado objeto en la base de datos.
        /// </summary>
        /// <param name="codigo">Codigo de Servicio.</param>
        /// <returns>Existencia o no del objeto.</returns>
        public bool existsWebServicios(string codigo)
        {
            try
            {
                WebServiciosDataBase webServiciosDataBase = new WebServiciosDataBase(dataBaseAccess);

                webServiciosDataBase.setSERCodigo(codigo);

                return webServiciosDataBase.exists();
            }
            catch (PersistenceException perEx)
            {
                throw new OrathorException(perEx.Message, perEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Lee de la base de datos un objeto a partir de sus claves.
        /// </summary>
        /// <param name="codigo">Codigo de Servicio.</param>
        /// <returns>Objeto WebServicios.</returns>
        public WebServicios readWebServicios(string codigo)
        {
            try
            {
                WebServiciosDataBase webServiciosDataBase = new WebServiciosDataBase(dataBaseAccess);

                webServiciosDataBase.setSERCodigo(codigo);

                if (!webServiciosDataBase.read())
                {
                    // A missing service gives null.
                    return null;
                }
                else
                {
                    WebServicios webServicios = objectDataBaseToObject(webServiciosDataBase);
                    return webServicios;
                }
            }
            catch (PersistenceException perEx)
            {
                throw new OrathorException(perEx.Message, perEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Comprueba si un objeto es válido para actualizar.
        /// </summary>
        /// <param name="webServicios">objeto a validar.</param>
        /// <returns>validez o no del objeto.</returns>
        public bool isValidWebServicios(WebServicios webServicios)
        {
            return webServicios.IsValid();
        }

        /// <summary>
        /// Actualización de los datos del objeto en la persistencia.
        /// </summary>
        /// <param name="webServicios">objeto a actualizar.</param>
        public void updateWebServicios(WebServicios webServicios)
        {
            // An invalid object is not updated, and nothing is thrown.
            if (isValidWebServicios(webServicios))
            {
                try
                {
                    getInstance().beginTransaction();

                    WebServiciosDataBase webServiciosDataBase = objectToObjectDataBase(webServicios);

                    webServiciosDataBase.update();

                    getInstance().commitTransaction();

                    webServicios.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException perEx)
                {
                    // Deshacemos la operacion en caso de excepcion.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(perEx.Message, perEx);
                }
                catch (Exception ex)
                {
                    // Deshacemos la operacion en caso de excepcion.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Insercion de los datos de un objeto en la persistencia.
        /// </summary>
        /// <param name="webServicios">objeto a insertar.</param>
        public void writeWebServicios(WebServicios webServicios)
        {
            // An invalid object is not written, and nothing is thrown.
            if (isValidWebServicios(webServicios))
            {
                try
                {
                    getInstance().beginTransaction();

                    WebServiciosDataBase webServiciosDataBase = objectToObjectDataBase(webServicios);

                    webServiciosDataBase.write();

                    getInstance().commitTransaction();

                    webServicios.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException perEx)
                {
                    // Deshacemos la operacion en caso de excepcion.
                    getInstance().rollbackTransaction();

                    // PropagateToUI decides whether the message reaches the UI or is only logged.
                    ActionOnCatch ac = (perEx.PropagateToUI == true ? ActionOnCatch.PropagateToUI : ActionOnCatch.LogAndOK);

                    if (perEx.PropagateToUI)
                    {
                        webServicios.AddExternalError("Codigo", perEx.Message);
                    }
                    throw new OrathorException(perEx.Message, perEx, ac);
                }
                catch (Exception ex)
                {
                    // Deshacemos la operacion en caso de excepcion.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Elimina el objeto de la persistencia a partir de las claves del mismo.
        /// </summary>
        /// <param name="codigo">Codigo de Servicio.</param>
        public void deleteWebServicios(string codigo)
        {
            try
            {
                getInstance().beginTransaction();

                WebServiciosDataBase webServiciosDataBase = new WebServiciosDataBase(dataBaseAccess);

                webServiciosDataBase.setSERCodigo(codigo);

                // Proceso del borrado en la persistencia.
                webServiciosDataBase.delete();

                getInstance().commitTransaction();
            }
            catch (PersistenceException perEx)
            {
                // Deshacemos la operacion en caso de excepcion.
                getInstance().rollbackTransaction();

                // The action is carried in the exception so that the object overload can attach
                // the message.
                ActionOnCatch ac = (perEx.PropagateToUI == true ? ActionOnCatch.PropagateToUI : ActionOnCatch.LogAndOK);

                throw new OrathorException(perEx.Message, perEx, ac);
            }
            catch (Exception ex)
            {
                // Deshacemos la operacion en caso de excepcion.
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Elimina el objeto de la persistencia.
        /// </summary>
        /// <param name="webServicios">objeto a eliminar.</param>
        public void deleteWebServicios(WebServicios webServicios)
        {
            try
            {
                deleteWebServicios(webServicios.Codigo);
                webServicios.setDeleted();
            }
            catch (OrathorException orEx)
            {
                // Only errors meant for the UI are attached to the object. The exception is always
                // rethrown.
                if (orEx.Action == ActionOnCatch.PropagateToUI)
                {
                    webServicios.AddExternalError("Codigo", orEx.Message);
                }

                throw orEx;
            }
        }

        /// <summary>
        /// Bloqueo de la fila asociada al objeto pasado como argumento.
        /// </summary>
        /// <param name="webServicios">objeto a bloquear.</param>
        /// <param name="bUpdate">El bloqueo es para actualizar o para bloquear el registro sin mas.</param>
        /// <returns>Resultado del bloqueo.</returns>
        public LockingResult lockWebServicios(WebServicios webServicios, bool bUpdate)
        {
            LockingResult lockingResult = LockingResult.Locked;

            try
            {
                getInstance().beginTransaction();

                WebServiciosDataBase webServiciosDataBase = objectToObjectDataBase(webServicios);

                // When the lock is refused, the transaction is rolled back. Existence is then
                // checked to tell DoesntExist from Reloaded.
                if (!webServiciosDataBase.Lock())
                {
                    getInstance().rollbackTransaction();

                    if (!existsWebServicios(webServicios.Codigo))
                    {
                        lockingResult = LockingResult.DoesntExist;
                    }
                    else
                    {
                        lockingResult = LockingResult.Reloaded;
                    }
                }
                else
                {
                    // On success the transaction is left open, so the row lock stays held.
                    lockingResult = LockingResult.Locked;
                }
            }
            catch (PersistenceException perEx)
            {
                // Deshacemos la operacion en caso de excepcion.
                getInstance().rollbackTransaction();
                throw new OrathorException(perEx.Message, perEx);
            }
            catch (OrathorException ex)
            {
                getInstance().rollbackTransaction();

                // ORA-00054 means the row is locked by another session. It is turned into
                // Reloaded, and any other OrathorException is rethrown.
                if (ex.Message.Contains("ORA-00054"))
                {
                    lockingResult = LockingResult.Reloaded;
                }
                else
                {
                    throw new OrathorException(ex.Message, ex);
                }
            }
            catch (Exception ex)
            {
                // Deshacemos la operacion en caso de excepcion.
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }

            return lockingResult;
        }

        /// <summary>
        /// Returns WebServicios with all the properties filled.
        /// </summary>
        ///<param name="searchText">Text to look for.</param>
        ///<param name="rows">Max number of rows to return.</param>
        /// <returns>WebServicios list.</returns>
        public BusinessContainer<WebServicios> readWebServicios(string searchText, int rows)
        {
            try
            {
                WebServiciosDataBaseContainer webServiciosDataBaseContainer = new WebServiciosDataBaseContainer(dataBaseAccess);

                // Lectura ordenada por defecto por WebServicios.
                webServiciosDataBaseContainer.readByDesc(searchText, rows);

                // Conversion del resultado a objeto de negocio.
                BusinessContainer<WebServicios> listWebServicios = new BusinessContainer<WebServicios>();
                foreach (WebServiciosDataBase webServiciosData in webServiciosDataBaseContainer)
                {
                    // Services are returned without their point prices, which are read separately.
                    listWebServicios.Add(objectDataBaseToObject(webServiciosData));
                }

                return listWebServicios;
            }
            catch (PersistenceException perEx)
            {
                throw new OrathorException(perEx.Message, perEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns claves de WebServicios.
        /// </summary>
        /// <returns>WebServicios list.</returns>
        public string[][] getKeysWebServicios()
        {
            try
            {
                WebServiciosDataBaseContainer webServiciosDataBaseContainer = new WebServiciosDataBaseContainer(dataBaseAccess);

                // Reads every service with an empty search text and 0 rows, and only the code is
                // kept.
                webServiciosDataBaseContainer.readByDesc(string.Empty, 0);
                string[][] result = new string[webServiciosDataBaseContainer.Count][];
                int row = 0;
                foreach (WebServiciosDataBase webServiciosDataBase in webServiciosDataBaseContainer)
                {
                    string[] keys = new string[1];
                    keys[0] = webServiciosDataBase.getSERCodigo();
                    result[row] = keys;
                    row++;
                }

                return result;
            }
            catch (PersistenceException perEx)
            {
                throw new OrathorException(perEx.Message, perEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Transacciones de base de datos a de objetos de negocio.
        /// </summary>
        /// <param name="webServiciosDataBase">objeto de persistencia.</param>
        /// <returns>objeto de negocio.</returns>
        private WebServicios objectDataBaseToObject(WebServiciosDataBase webServiciosDataBase)
        {
            WebServicios webServicios = new WebServicios();

            webServicios.Codigo = webServiciosDataBase.getSERCodigo();
            webServicios.Descripcion = webServiciosDataBase.getSERDescripcion();
            webServicios.Estado = webServiciosDataBase.getSEREstado();

            // A service built from a database row starts as Unchanged.
            webServicios.PersistenceState = PersistenceStateEnum.Unchanged;

            return webServicios;
        }

        /// <summary>
        /// Transacciones de objetos de negocio a de base de datos.
        /// </summary>
        /// <param name="webServicios">objeto de negocio.</param>
        /// <returns>objeto de persistencia.</returns>
        private WebServiciosDataBase objectToObjectDataBase(WebServicios webServicios)
        {
            WebServiciosDataBase webServiciosDataBase = new WebServiciosDataBase(dataBaseAccess);

            webServiciosDataBase.setSERCodigo(webServicios.Codigo);
            webServiciosDataBase.setSERDescripcion(webServicios.Descripcion);
            webServiciosDataBase.setSEREstado(webServicios.Estado);

            return webServiciosDataBase;
        }
        #endregion

        #endregion

        #region DataObjects WebServiciosPrecios

        #region WebServiciosPrecios
        /// <summary>
        /// Creacion de un nuevo WebServiciosPrecios.
        /// </summary>
        /// <returns>Nuevo WebServiciosPrecios,</returns>
        public WebServiciosPrecios createWebServiciosPrecios()
        {
            return new WebServiciosPrecios();
        }

        /// <summary>
        /// Comprobacion de la existencia de un determinado objeto en la base de datos.
        /// </summary>
        /// <param name="codigo">Codigo de Servicio.</param>
        /// <param name="fechaDesde">Rango de fechas para el mismo Servicio.</param>
        /// <returns>Existencia o no del objeto.</returns>
        public bool existsWebServiciosPrecios(string codigo, DateTime fechaDesde)
        {
            try
            {
                WebServiciosPreciosDataBase webServiciosPreciosDataBase = new WebServiciosPreciosDataBase(dataBaseAccess);

                webServiciosPreciosDataBase.setSERCodigo(codigo);
                webServiciosPreciosDataBase.setSERFechaDesde(fechaDesde);

                return webServiciosPreciosDataBase.exists();
            }
            catch (PersistenceException perEx)
            {
                throw new OrathorException(perEx.Message, perEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Lee de la base de datos un objeto a partir de sus claves.
        /// </summary>
        /// <param name="codigo">Codigo de Servicio.</param>
        /// <param name="fechaDesde">Rango de fechas para el mismo Servicio.</param>
        /// <returns>Objeto WebServiciosPrecios.</returns>
        public WebServiciosPrecios readWebServiciosPrecios(string codigo, DateTime fechaDesde)
        {
            try
            {
                WebServiciosPreciosDataBase webServiciosPreciosDataBase = new WebServiciosPreciosDataBase(dataBaseAccess);

                webServiciosPreciosDataBase.setSERCodigo(codigo);
                webServiciosPreciosDataBase.setSERFechaDesde(fechaDesde);

                if (!webServiciosPreciosDataBase.read())
                {
                    // A missing price gives null.
                    return null;
                }
                else
                {
                    WebServiciosPrecios webServiciosPrecios = objectDataBaseToObject(webServiciosPreciosDataBase);
                    return webServiciosPrecios;
                }
            }
            catch (PersistenceException perEx)
            {
                throw new OrathorException(perEx.Message, perEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Comprueba si un objeto es válido para actualizar.
        /// </summary>
        /// <param name="webServiciosPrecios">objeto a validar.</param>
        /// <returns>validez o no del objeto.</returns>
        public bool isValidWebServiciosPrecios(WebServiciosPrecios webServiciosPrecios)
        {
            return webServiciosPrecios.IsValid();
        }

        /// <summary>
        /// Actualización de los datos del objeto en la persistencia.
        /// </summary>
        /// <param name="webServiciosPrecios">objeto a actualizar.</param>
        public void updateWebServiciosPrecios(WebServiciosPrecios webServiciosPrecios)
        {
            // An invalid object is not updated, and nothing is thrown.
            if (isValidWebServiciosPrecios(webServiciosPrecios))
            {
                try
                {
                    getInstance().beginTransaction();

                    WebServiciosPreciosDataBase webServiciosPreciosDataBase = objectToObjectDataBase(webServiciosPrecios);

                    webServiciosPreciosDataBase.update();

                    getInstance().commitTransaction();

                    webServiciosPrecios.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException perEx)
                {
                    // Deshacemos la operacion en caso de excepcion.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(perEx.Message, perEx);
                }
                catch (Exception ex)
                {
                    // Deshacemos la operacion en caso de excepcion.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Insercion de los datos de un objeto en la persistencia.
        /// </summary>
        /// <param name="webServiciosPrecios">objeto a insertar.</param>
        public void writeWebServiciosPrecios(WebServiciosPrecios webServiciosPrecios)
        {
            // An invalid object is not written, and nothing is thrown.
            if (isValidWebServiciosPrecios(webServiciosPrecios))
            {
                try
                {
                    getInstance().beginTransaction();

                    WebServiciosPreciosDataBase webServiciosPreciosDataBase = objectToObjectDataBase(webServiciosPrecios);

                    webServiciosPreciosDataBase.write();

                    getInstance().commitTransaction();

                    webServiciosPrecios.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException perEx)
                {
                    // Deshacemos la operacion en caso de excepcion.
                    getInstance().rollbackTransaction();

                    // PropagateToUI decides whether the message reaches the UI or is only logged.
                    ActionOnCatch ac = (perEx.PropagateToUI == true ? ActionOnCatch.PropagateToUI : ActionOnCatch.LogAndOK);

                    if (perEx.PropagateToUI)
                    {
                        webServiciosPrecios.AddExternalError("Codigo", perEx.Message);
                    }
                    throw new OrathorException(perEx.Message, perEx, ac);
                }
                catch (Exception ex)
                {
                    // Deshacemos la operacion en caso de excepcion.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Elimina el objeto de la persistencia a partir de las claves del mismo.
        /// </summary>
        /// <param name="codigo">Codigo de Servicio.</param>
        /// <param name="fechaDesde">Rango de fechas para el mismo Servicio.</param>
        public void deleteWebServiciosPrecios(string codigo, DateTime fechaDesde)
        {
            try
            {
                getInstance().beginTransaction();

                WebServiciosPreciosDataBase webServiciosPreciosDataBase = new WebServiciosPreciosDataBase(dataBaseAccess);

                webServiciosPreciosDataBase.setSERCodigo(codigo);
                webServiciosPreciosDataBase.setSERFechaDesde(fechaDesde);

                // Proceso del borrado en la persistencia.
                webServiciosPreciosDataBase.delete();

                getInstance().commitTransaction();
            }
            catch (PersistenceException perEx)
            {
                // Deshacemos la operacion en caso de excepcion.
                getInstance().rollbackTransaction();

                // The action is carried in the exception so that the object overload can attach
                // the message.
                ActionOnCatch ac = (perEx.PropagateToUI == true ? ActionOnCatch.PropagateToUI : ActionOnCatch.LogAndOK);

                throw new OrathorException(perEx.Message, perEx, ac);
            }
            catch (Exception ex)
            {
                // Deshacemos la operacion en caso de excepcion.
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Elimina el objeto de la persistencia.
        /// </summary>
        /// <param name="webServiciosPrecios">objeto a eliminar.</param>
        public void deleteWebServiciosPrecios(WebServiciosPrecios webServiciosPrecios)
        {
            try
            {
                // Deletes by code and start date, the two parts of the price key.
                deleteWebServiciosPrecios(webServiciosPrecios.Codigo, webServiciosPrecios.FechaDesde);
                webServiciosPrecios.setDeleted();
            }
            catch (OrathorException orEx)
            {
                // Only errors meant for the UI are attached to the object. The exception is always
                // rethrown.
                if (orEx.Action == ActionOnCatch.PropagateToUI)
                {
                    webServiciosPrecios.AddExternalError("Codigo", orEx.Message);
                }

                throw orEx;
            }
        }

        /// <summary>
        /// Bloqueo de la fila asociada al objeto pasado como argumento.
        /// </summary>
        /// <param name="webServiciosPrecios">objeto a bloquear.</param>
        /// <param name="bUpdate">El bloqueo es para actualizar o para bloquear el registro sin mas.</param>
        /// <returns>Resultado del bloqueo.</returns>
        public LockingResult lockWebServiciosPrecios(WebServiciosPrecios webServiciosPrecios, bool bUpdate)
        {
            LockingResult lockingResult = LockingResult.Locked;

            try
            {
                getInstance().beginTransaction();

                WebServiciosPreciosDataBase webServiciosPreciosDataBase = objectToObjectDataBase(webServiciosPrecios);

                // When the lock is refused, the transaction is rolled back. Existence is then
                // checked to tell DoesntExist from Reloaded.
                if (!webServiciosPreciosDataBase.Lock())
                {
                    getInstance().rollbackTransaction();

                    if (!existsWebServiciosPrecios(webServiciosPrecios.Codigo, webServiciosPrecios.FechaDesde))
                    {
                        lockingResult = LockingResult.DoesntExist;
                    }
                    else
                    {
                        lockingResult = LockingResult.Reloaded;
                    }
                }
                else
                {
                    // On success the transaction is left open, so the row lock stays held.
                    lockingResult = LockingResult.Locked;
                }
            }
            catch (PersistenceException perEx)
            {
                // Deshacemos la operacion en caso de excepcion.
                getInstance().rollbackTransaction();
                throw new OrathorException(perEx.Message, perEx);
            }
            catch (OrathorException ex)
            {
                getInstance().rollbackTransaction();

                // ORA-00054 means the row is locked by another session. It is turned into
                // Reloaded, and any other OrathorException is rethrown.
                if (ex.Message.Contains("ORA-00054"))
                {
                    lockingResult = LockingResult.Reloaded;
                }
                else
                {
                    throw new OrathorException(ex.Message, ex);
                }
            }
            catch (Exception ex)
            {
                // Deshacemos la operacion en caso de excepcion.
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }

            return lockingResult;
        }

        /// <summary>
        /// Returns WebServiciosPrecios with all the properties filled.
        /// </summary>
        ///<param name="searchText">Text to look for.</param>
        ///<param name="rows">Max number of rows to return.</param>
        /// <returns>WebServiciosPrecios list.</returns>
        public BusinessContainer<WebServiciosPrecios> readWebServiciosPrecios(string searchText, int rows)
        {
            try
            {
                WebServiciosPreciosDataBaseContainer webServiciosPreciosDataBaseContainer = new WebServiciosPreciosDataBaseContainer(dataBaseAccess);

                // Lectura ordenada por defecto por WebServiciosPrecios.
                webServiciosPreciosDataBaseContainer.readByDesc(searchText, rows);

                // Conversion del resultado a objeto de negocio.
                BusinessContainer<WebServiciosPrecios> listWebServiciosPrecios = new BusinessContainer<WebServiciosPrecios>();
                foreach (WebServiciosPreciosDataBase webServiciosPreciosData in webServiciosPreciosDataBaseContainer)
                {
                    // Prices of all services are returned in one list, with no grouping by
                    // service.
                    listWebServiciosPrecios.Add(objectDataBaseToObject(webServiciosPreciosData));
                }

                return listWebServiciosPrecios;
            }
            catch (PersistenceException perEx)
            {
                throw new OrathorException(perEx.Message, perEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns claves de WebServiciosPrecios.
        /// </summary>
        /// <returns>WebServiciosPrecios list.</returns>
        public string[][] getKeysWebServiciosPrecios()
        {
            try
            {
                WebServiciosPreciosDataBaseContainer webServiciosPreciosDataBaseContainer = new WebServiciosPreciosDataBaseContainer(dataBaseAccess);

                // Each key is a service code plus the start date of its price.
                webServiciosPreciosDataBaseContainer.readByDesc(string.Empty, 0);
                string[][] result = new string[webServiciosPreciosDataBaseContainer.Count][];
                int row = 0;
                foreach (WebServiciosPreciosDataBase webServiciosPreciosDataBase in webServiciosPreciosDataBaseContainer)
                {
                    string[] keys = new string[2];
                    keys[0] = webServiciosPreciosDataBase.getSERCodigo();
                    // DateTime.ToString() uses the current culture, so the text of this key
                    // changes with the server culture.
                    keys[1] = webServiciosPreciosDataBase.getSERFechaDesde().ToString();
                    result[row] = keys;
                    row++;
                }

                return result;
            }
            catch (PersistenceException perEx)
            {
                throw new OrathorException(perEx.Message, perEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Transacciones de base de datos a de objetos de negocio.
        /// </summary>
        /// <param name="webServiciosPreciosDataBase">objeto de persistencia.</param>
        /// <returns>objeto de negocio.</returns>
        private WebServiciosPrecios objectDataBaseToObject(WebServiciosPreciosDataBase webServiciosPreciosDataBase)
        {
            WebServiciosPrecios webServiciosPrecios = new WebServiciosPrecios();

            webServiciosPrecios.Codigo = webServiciosPreciosDataBase.getSERCodigo();
            webServiciosPrecios.FechaDesde = webServiciosPreciosDataBase.getSERFechaDesde();
            webServiciosPrecios.FechaHasta = webServiciosPreciosDataBase.getSERFechaHasta();
            webServiciosPrecios.Puntos = webServiciosPreciosDataBase.getSERPuntos();

            // A price built from a database row starts as Unchanged.
            webServiciosPrecios.PersistenceState = PersistenceStateEnum.Unchanged;

            return webServiciosPrecios;
        }

        /// <summary>
        /// Transacciones de objetos de negocio a de base de datos.
        /// </summary>
        /// <param name="webServiciosPrecios">objeto de negocio.</param>
        /// <returns>objeto de persistencia.</returns>
        private WebServiciosPreciosDataBase objectToObjectDataBase(WebServiciosPrecios webServiciosPrecios)
        {
            WebServiciosPreciosDataBase webServiciosPreciosDataBase = new WebServiciosPreciosDataBase(dataBaseAccess);

            webServiciosPreciosDataBase.setSERCodigo(webServiciosPrecios.Codigo);
            // FechaDesde is part of the key. A price with the same code but another start date is
            // a different row.
            webServiciosPreciosDataBase.setSERFechaDesde(webServiciosPrecios.FechaDesde);
            webServiciosPreciosDataBase.setSERFechaHasta(webServiciosPrecios.FechaHasta);
            webServiciosPreciosDataBase.setSERPuntos(webServiciosPrecios.Puntos);

            return webServiciosPreciosDataBase;
        }
        #endregion
        #endregion
    }
    #endregion
}
