/*
 * Loads, saves and deletes web subscriptions, each made of a header row, a history of product
 * movements and a list of payments, and builds PayPal requests for starting or changing a
 * subscription. Each of the three row types has a pair of private mappers between its database
 * object and its business model. The readers map the header, attach history entries enriched with
 * currency and edition text, sort them into one current entry, one pending modification and
 * finished ones, then attach the payments. The public write, update and delete methods open a
 * transaction through getInstance(), call an Internal method or the container deletes, and on any
 * error roll back and rethrow as OrathorException. A separate reader merges payments, activation
 * movements and BrickPoints purchases into one numbered invoice list for a registration.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;


using VelvoRia.Persistence.Access;
using VelvoRia.Persistence;
using VelvoRia.Utils.Enums;
using VelvoRia.Core;
using VelvoRia.Core.Instances;
using VelvoRia.Core.Util;
using VelvoRia.Config;
using VelvoRia.Config.Encrypters;

using VelvoRia.Persistence.WebVentas;

using VelvoRia.Core.WebVentas.Paypal;

using VelvoRia.Persistence.WebBrickPoints;

namespace VelvoRia.Core.WebVentas
{
	// WebSuscripciones controller class.
	internal class WebSuscripcionesController : BaseController
    {
        /// <summary>
        /// Decrypts the encrypted RegId strings taken by readWebSuscripcionesByRegId and
        /// readNodoWebSuscripcionFacturaByRegId, each time with its own default key, so the string
        /// must have been produced with the same encrypter and key or the parse that follows fails.
        /// </summary>
        IEncrypter defaultEncrypter;

		/// <summary>
		/// Passes the database access and shared attributes to BaseController; dataBaseAccess is
		/// handed to every database object and container built below, and getInstance() supplies
		/// the transactions and the edition lookups.
		/// </summary>
		public WebSuscripcionesController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes) : base(dataBaseAccess, commonAtributes)
		{
            // One encrypter instance is created per controller and reused for every decryption it
            // makes.
            defaultEncrypter = new EncrypterSilverlight();
		}

		/*****************************************/

		public WebSuscripciones createWebSuscripciones()
		{
			// Unlike the mappers below, this does not set PersistenceState or any key, so the
			// object keeps the model's defaults; writeWebSuscripciones is the path that stores it
			// and gives it a SusId.
			return new WebSuscripciones();
		}

		/*****************************************/

		public bool existsWebSuscripciones(long regId, long susId)
		{
			// RegId and SusId together form the key. Any failure, persistence or not, is rethrown
			// as OrathorException carrying the original message and the original exception as
			// inner exception.
			try
			{
				WebSuscripcionesDataBase webSuscripcionesDataBase = new WebSuscripcionesDataBase(dataBaseAccess);
				webSuscripcionesDataBase.setRegId(regId);
				webSuscripcionesDataBase.setSusId(susId);

				return webSuscripcionesDataBase.exists();
			}
			catch (PersistenceException exception)
			{
				throw new OrathorException(exception.Message, exception);
			}
			catch (Exception exception)
			{
				throw new OrathorException(exception.Message, exception);
			}
		}

		/*****************************************/

		public WebSuscripciones readWebSuscripciones(long regId, long susId)
		{
			// Returns null, not an exception, when no header row matches RegId and SusId.
			// Otherwise the result carries its full history and payments, which costs one history
			// query, one edition lookup per history entry and one payment query.
			try
			{
				WebSuscripcionesDataBase suscripcionDataBase = new WebSuscripcionesDataBase(dataBaseAccess);
				suscripcionDataBase.setRegId(regId);
				suscripcionDataBase.setSusId(susId);

				if (!suscripcionDataBase.read())
					return null;

                WebSuscripciones suscripcion = objectDataBaseToObject(suscripcionDataBase);

                // Cargar historico
                WebSuscripcionesHistoricoDataBaseContainer suspHistoricoDataBaseContainer = new WebSuscripcionesHistoricoDataBaseContainer(dataBaseAccess);
                // History rows carry no currency column, so every entry takes the header's
                // SusMontoMoneda; the edition text is added only when readSusProductoEdicion finds
                // the product and edition codes.
                suspHistoricoDataBaseContainer.readBySuscripcion(regId, susId);
                foreach (WebSuscripcionesHistoricoDataBase suspHistDataBase in suspHistoricoDataBaseContainer)
                {
                    WebSuscripcionesHistorico suspHistorico = objectDataBaseToObject(suspHistDataBase);
                    suspHistorico.SusMontoMoneda = suscripcion.SusMontoMoneda;
                    // The lookup runs once per entry even when several entries share the same
                    // product and edition codes; a null result leaves SusProductoDescripcion as
                    // the mapper left it.
                    SusProductoEdicion productoEdicion = getInstance().readSusProductoEdicion(suspHistorico.SusProductoCodigo, suspHistorico.SusEdicionCodigo);
                    if (productoEdicion != null)
                        suspHistorico.SusProductoDescripcion = productoEdicion.EdicionText;
                    suscripcion.SusHistoricos.Add(suspHistorico);
                }

                // Sorting rules: an entry flagged as current takes the header's SusEstado and its
                // list index goes into SusHisActual, and if several are flagged the last one wins.
                // An entry that is both current and pending counts as current. Only the first
                // entry flagged as pending modification is set aside, keeping its SusEstado for
                // now; every other entry, later pending ones included, is marked Finalizada.
                WebSuscripcionesHistorico susProductoActual = null;
                WebSuscripcionesHistorico susProductoModificarPendiente = null;
                foreach (WebSuscripcionesHistorico suspHist in suscripcion.SusHistoricos)
                {
                    if (suspHist.IsSusProductoHisActual)
                    {
                        suspHist.SusEstado = suscripcion.SusEstado;
                        susProductoActual = suspHist;
                        suscripcion.SusHisActual = suscripcion.SusHistoricos.IndexOf(suspHist);
                    }
                    else if (suspHist.IsSusProductoHisModifPendiente && susProductoModificarPendiente == null)
                        susProductoModificarPendiente = suspHist;
                    else
                        suspHist.SusEstado = "Finalizada";
                }

                // Runs only when both a current entry and a pending modification exist; with just
                // one of them no further state is derived. SusProductoTipoMovimiento of the
                // current entry must not be null here, because Equals is called on it.
                if (susProductoActual != null && susProductoModificarPendiente != null)
                {
                    decimal importeActual = susProductoActual.SusProductoImporte;
                    decimal importeAModificar = susProductoModificarPendiente.SusProductoImporte;
                    // A current entry of movement type P hands over the current position: the
                    // pending entry copies its state and SusHisActual moves to the pending entry's
                    // index, while ModifSaldoPositivo stays untouched.
                    if (susProductoActual.SusProductoTipoMovimiento.Equals("P"))
                    {
                        // si el producto actual que esta activado es el periodo de prueba entonces se mostrara como actual el producto a modificar
                        susProductoModificarPendiente.SusEstado = susProductoActual.SusEstado;
                        suscripcion.SusHisActual = suscripcion.SusHistoricos.IndexOf(susProductoModificarPendiente);
                    }
                    else
                        if (importeAModificar > importeActual)
                        {
                            susProductoModificarPendiente.ModifSaldoPositivo = true;
                            susProductoModificarPendiente.SusEstado = "Pendiente";
                        }
                        else
                        {
                            susProductoModificarPendiente.ModifSaldoPositivo = false;
                            susProductoModificarPendiente.SusEstado = "Pendiente";
                        }
                }

                //Cargar pagos
                WebSuscripcionesPagosDataBaseContainer suspPagosDataBaseContainer = new WebSuscripcionesPagosDataBaseContainer(dataBaseAccess);
                // Payments are attached in the order the container returns them and get no derived
                // fields.
                suspPagosDataBaseContainer.readBySuscripcion(regId, susId);
                foreach (WebSuscripcionesPagosDataBase suspPago in suspPagosDataBaseContainer)
                {
                    suscripcion.SusPagos.Add(objectDataBaseToObject(suspPago));
                }

                return suscripcion;
			}
			catch (PersistenceException exception)
			{
				// Both catch blocks wrap the same way; a null return above is not treated as an
				// error.
				throw new OrathorException(exception.Message, exception);
			}
			catch (Exception exception)
			{
				throw new OrathorException(exception.Message, exception);
			}
		}

        /// <summary>
        /// Reads only the header row and returns null when it is missing. SusHistoricos and
        /// SusPagos are left as the model creates them and SusHisActual is never set, so
        /// readWebSuscripciones is the reader to use when history or payments are needed.
        /// </summary>
        public WebSuscripciones readWebSuscripcionesCab(long regId, long susId)
        {
            try
            {
                WebSuscripcionesDataBase suscripcionDataBase = new WebSuscripcionesDataBase(dataBaseAccess);
                suscripcionDataBase.setRegId(regId);
                suscripcionDataBase.setSusId(susId);

                if (!suscripcionDataBase.read())
                    return null;

                return objectDataBaseToObject(suscripcionDataBase);
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Finds a subscription by the PayPal subscription id together with the payer id instead of
        /// by RegId and SusId, and returns null when readByPaypalSubscr finds no row. After that it
        /// follows the same loading and sorting steps as readWebSuscripciones.
        /// </summary>
        public WebSuscripciones readWebSuscripcionByPaypalSubscr(string subscrId, string payerId)
        {
            try
            {
                WebSuscripcionesDataBase WebSuscripcionesDataBase = new WebSuscripcionesDataBase(dataBaseAccess);
                WebSuscripcionesDataBase.setSusSuscripcionId(subscrId);
                WebSuscripcionesDataBase.setSusPagadorId(payerId);

                if (!WebSuscripcionesDataBase.readByPaypalSubscr())
                    return null;

                WebSuscripciones suscripcion = objectDataBaseToObject(WebSuscripcionesDataBase);

                // Cargar historico
                WebSuscripcionesHistoricoDataBaseContainer suspHistoricoDataBaseContainer = new WebSuscripcionesHistoricoDataBaseContainer(dataBaseAccess);
                // The keys come from the mapped header, since the caller supplied only PayPal
                // identifiers.
                suspHistoricoDataBaseContainer.readBySuscripcion(suscripcion.RegId, suscripcion.SusId);
                foreach (WebSuscripcionesHistoricoDataBase suspHistDataBase in suspHistoricoDataBaseContainer)
                {
                    WebSuscripcionesHistorico suspHistorico = objectDataBaseToObject(suspHistDataBase);
                    suspHistorico.SusMontoMoneda = suscripcion.SusMontoMoneda;
                    SusProductoEdicion productoEdicion = getInstance().readSusProductoEdicion(suspHistorico.SusProductoCodigo, suspHistorico.SusEdicionCodigo);
                    if (productoEdicion != null)
                        suspHistorico.SusProductoDescripcion = productoEdicion.EdicionText;
                    suscripcion.SusHistoricos.Add(suspHistorico);
                }

                WebSuscripcionesHistorico susProductoActual = null;
                WebSuscripcionesHistorico susProductoModificarPendiente = null;
                // Same sorting as in readWebSuscripciones and readWebSuscripcionesLin; the three
                // readers apply these rules separately, so a change to them has to be made in each
                // one to keep results alike.
                foreach (WebSuscripcionesHistorico suspHist in suscripcion.SusHistoricos)
                {
                    if (suspHist.IsSusProductoHisActual)
                    {
                        suspHist.SusEstado = suscripcion.SusEstado;
                        susProductoActual = suspHist;
                        suscripcion.SusHisActual = suscripcion.SusHistoricos.IndexOf(suspHist);
                    }
                    else if (suspHist.IsSusProductoHisModifPendiente && susProductoModificarPendiente == null)
                        susProductoModificarPendiente = suspHist;
                    else
                        suspHist.SusEstado = "Finalizada";
                }

                if (susProductoActual != null && susProductoModificarPendiente != null)
                {
                    decimal importeActual = susProductoActual.SusProductoImporte;
                    decimal importeAModificar = susProductoModificarPendiente.SusProductoImporte;
                    // Worked case: with three entries where index 0 is current with type P and
                    // index 2 is pending, SusHisActual ends as 2 instead of 0 and entry 2 shows
                    // the header's state.
                    if (susProductoActual.SusProductoTipoMovimiento.Equals("P"))
                    {
                        // si el producto actual que esta activado es el periodo de prueba entonces se mostrara como actual el producto a modificar
                        susProductoModificarPendiente.SusEstado = susProductoActual.SusEstado;
                        suscripcion.SusHisActual = suscripcion.SusHistoricos.IndexOf(susProductoModificarPendiente);
                    }
                    else
                        if (importeAModificar > importeActual)
                        {
                            susProductoModificarPendiente.ModifSaldoPositivo = true;
                            susProductoModificarPendiente.SusEstado = "Pendiente";
                        }
                        else
                        {
                            susProductoModificarPendiente.ModifSaldoPositivo = false;
                            susProductoModificarPendiente.SusEstado = "Pendiente";
                        }
                }

                //Cargar pagos
                WebSuscripcionesPagosDataBaseContainer suspPagosDataBaseContainer = new WebSuscripcionesPagosDataBaseContainer(dataBaseAccess);
                suspPagosDataBaseContainer.readBySuscripcion(suscripcion.RegId, suscripcion.SusId);
                foreach (WebSuscripcionesPagosDataBase suspPago in suspPagosDataBaseContainer)
                {
                    suscripcion.SusPagos.Add(objectDataBaseToObject(suspPago));
                }

                return suscripcion;
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

		/*****************************************/

		private bool isValidWebSuscripciones(WebSuscripciones webSuscripciones)
		{
			// Clears external errors left by an earlier attempt before IsValid runs, so after a
			// failed save the object's errors describe only the latest attempt.
			webSuscripciones.CleanExternalErrors();

			return webSuscripciones.IsValid();
		}
		
		/// <summary>
		/// Validates, then updates the header and inserts or updates history and payments in one
		/// transaction; any failure rolls the whole save back and is rethrown as OrathorException.
		/// An invalid object gets an external error with an empty field key and the text Objeto
		/// Inválido, and the OrathorException thrown then has no message, so callers read the
		/// object's errors to learn why.
		/// </summary>
		public void updateWebSuscripciones(WebSuscripciones webSuscripciones)
		{
			if (isValidWebSuscripciones(webSuscripciones))
			{
				try
				{
					// The transaction spans the header and every child row written by
					// updateWebSuscripcionesInternal, so a failing child also undoes the header
					// update.
					getInstance().beginTransaction();

                    updateWebSuscripcionesInternal(webSuscripciones);

					getInstance().commitTransaction();
				}
				catch (PersistenceException exception)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(exception.Message, exception);
				}
				catch (Exception exception)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(exception.Message, exception);
				}
			}
			else
			{
				webSuscripciones.AddExternalError(string.Empty, "Objeto Inválido");
				throw new OrathorException();
			}
		}
		
		/// <summary>
		/// Neither validates nor opens a transaction, so callers must do both. The header row is
		/// only updated, never inserted, so it must already exist; each history and payment entry
		/// is updated when exists() finds it and inserted otherwise. Nothing here deletes, so rows
		/// whose entries are no longer in the lists stay in the database.
		/// </summary>
		internal void updateWebSuscripcionesInternal(WebSuscripciones webSuscripciones)
		{
			WebSuscripcionesDataBase WebSuscripcionesDataBase = objectToObjectDataBase(webSuscripciones);
			WebSuscripcionesDataBase.update();
			webSuscripciones.PersistenceState = PersistenceStateEnum.PersistentObject;

            // History entries are saved before payments, each in list order.
            foreach (WebSuscripcionesHistorico webSuspHist in webSuscripciones.SusHistoricos)
            {
                // Children take the header's keys before mapping, so entries built without RegId
                // or SusId are saved under this subscription.
                webSuspHist.RegId = webSuscripciones.RegId;
                webSuspHist.SusId = webSuscripciones.SusId;
                WebSuscripcionesHistoricoDataBase webSuscripcionesHistoricoDataBase = objectToObjectDataBase(webSuspHist);
                if (webSuscripcionesHistoricoDataBase.exists())
                {
                    webSuscripcionesHistoricoDataBase.update();
                }
                else
                {
                    // A new entry gets the next movement id for its RegId and SusId just before
                    // its write, and the id is copied back to the model so a second update of the
                    // same object finds the row and takes the update branch instead of inserting
                    // again.
                    int nextId = webSuscripcionesHistoricoDataBase.getNextIdMovimiento(webSuscripcionesHistoricoDataBase.getRegId(), webSuscripcionesHistoricoDataBase.getSusId());
                    webSuscripcionesHistoricoDataBase.setSusProductoIdMovimiento(nextId);
                    webSuscripcionesHistoricoDataBase.write();
                    webSuspHist.SusProductoIdMovimiento = nextId;
                }
            }

            foreach (WebSuscripcionesPagos webSuspPagos in webSuscripciones.SusPagos)
            {
                webSuspPagos.RegId = webSuscripciones.RegId;
                webSuspPagos.SusId = webSuscripciones.SusId;
                WebSuscripcionesPagosDataBase webSuscripcionesPagosDataBase = objectToObjectDataBase(webSuspPagos);
                if (webSuscripcionesPagosDataBase.exists())
                {
                    webSuscripcionesPagosDataBase.update();
                }
                else
                {
                    // Payments follow the same pattern with getNextSusPagoId, which returns a
                    // long; writing SusPagoId back lets later updates of the same object find the
                    // row.
                    long nextId = webSuscripcionesPagosDataBase.getNextSusPagoId(webSuscripcionesPagosDataBase.getRegId(), webSuscripcionesPagosDataBase.getSusId());
                    webSuscripcionesPagosDataBase.setSusPagoId(nextId);
                    webSuscripcionesPagosDataBase.write();
                    webSuspPagos.SusPagoId = nextId;
                }
            }
		}
		
		/*****************************************/
		
		public void writeWebSuscripciones(WebSuscripciones webSuscripciones)
		{
			// Validates and inserts a new subscription with all its children in one transaction;
			// on failure everything written is rolled back and the error wrapped. An invalid
			// object gets Objeto Inválido and a message-less OrathorException, as in
			// updateWebSuscripciones.
			if (isValidWebSuscripciones(webSuscripciones))
			{
				try
				{
					getInstance().beginTransaction();

                    writeWebSuscripcionesInternal(webSuscripciones);

					getInstance().commitTransaction();
				}
				catch (PersistenceException exception)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(exception.Message, exception);
				}
				catch (Exception exception)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(exception.Message, exception);
				}
			}
			else
			{
				webSuscripciones.AddExternalError(string.Empty, "Objeto Inválido");
				throw new OrathorException();
			}
		}
		
		/// <summary>
		/// Inserts the header, history and payments and then updates the registration row; it
		/// neither validates nor opens a transaction. Any SusId already on the model is replaced by
		/// a new one from getNextSusId for the RegId, and every child is stamped with the resulting
		/// keys.
		/// </summary>
		internal void writeWebSuscripcionesInternal(WebSuscripciones webSuscripciones)
		{
			WebSuscripcionesDataBase WebSuscripcionesDataBase = objectToObjectDataBase(webSuscripciones);
            // The new id is fetched before the write so that both the header row and the children
            // stamped below use it.
            WebSuscripcionesDataBase.setSusId(WebSuscripcionesDataBase.getNextSusId(webSuscripciones.RegId));
			WebSuscripcionesDataBase.write();
			webSuscripciones.PersistenceState = PersistenceStateEnum.PersistentObject;

            // Copied back after the write so the children below and the caller see the SusId
            // actually stored.
            webSuscripciones.SusId = WebSuscripcionesDataBase.getSusId();

            foreach (WebSuscripcionesHistorico webSuspHist in webSuscripciones.SusHistoricos)
            {
                webSuspHist.RegId = webSuscripciones.RegId;
                webSuspHist.SusId = webSuscripciones.SusId;
                WebSuscripcionesHistoricoDataBase webSuscripcionesHistoricoDataBase = objectToObjectDataBase(webSuspHist);
                // Each history entry asks for the next movement id just before its own write, so
                // the second entry's id is computed after the first row is written; consecutive
                // ids therefore depend on that earlier row being visible to the query within the
                // same transaction.
                int nextId = webSuscripcionesHistoricoDataBase.getNextIdMovimiento(webSuscripciones.RegId, webSuscripciones.SusId);
                webSuscripcionesHistoricoDataBase.setSusProductoIdMovimiento(nextId);
                webSuscripcionesHistoricoDataBase.write();
            }

            foreach (WebSuscripcionesPagos webSuspPagos in webSuscripciones.SusPagos)
            {
                webSuspPagos.RegId = webSuscripciones.RegId;
                webSuspPagos.SusId = webSuscripciones.SusId;
                WebSuscripcionesPagosDataBase webSuscripcionesPagosDataBase = objectToObjectDataBase(webSuspPagos);
                // Payments get their SusPagoId the same way, one query per payment immediately
                // before its write.
                webSuscripcionesPagosDataBase.setSusPagoId(webSuscripcionesPagosDataBase.getNextSusPagoId(webSuscripciones.RegId, webSuscripciones.SusId));
                webSuscripcionesPagosDataBase.write();
            }

            // After the children, the registration row for RegId is read, and its subscription
            // date and last payment date are overwritten with the header's SusFechaInicio and
            // SusFechaUltimoPago.
            WebRegistroDataBase webRegistroDataBase = new WebRegistroDataBase(dataBaseAccess);
            webRegistroDataBase.setRegId(webSuscripciones.RegId);
            webRegistroDataBase.read();
            webRegistroDataBase.setRegFechaSuscripcion(webSuscripciones.SusFechaInicio);
            webRegistroDataBase.setRegFechaUltimoPago(webSuscripciones.SusFechaUltimoPago);
            // A null, empty or single-space RegInstanciaBBDD is replaced by the two-space string
            // before the update; any other value is written back as read.
            if (String.IsNullOrEmpty(webRegistroDataBase.getRegInstanciaBBDD()) || webRegistroDataBase.getRegInstanciaBBDD()==" ")
                webRegistroDataBase.setRegInstanciaBBDD("  ");
            webRegistroDataBase.update();
        }
		
		/*****************************************/
		public void deleteWebSuscripciones(long regId, long susId)
		{
			// Deletes a subscription with its history and payments in one transaction. When no
			// header row matches, nothing is deleted and no error is raised, so a caller can't
			// tell a missing subscription from one just deleted.
			try
			{
				WebSuscripcionesDataBase webSuscripcionesDataBase = new WebSuscripcionesDataBase(dataBaseAccess);
				webSuscripcionesDataBase.setRegId(regId);
				webSuscripcionesDataBase.setSusId(susId);

				if (webSuscripcionesDataBase.read())
                {
                    objectDataBaseToObject(webSuscripcionesDataBase);

					// The transaction starts only after the existence check, so that read happens
					// outside it.
					getInstance().beginTransaction();

                    // History and payments are removed by RegId and SusId before the header row; a
                    // failure at any of the three steps rolls back the ones already done.
                    WebSuscripcionesHistoricoDataBaseContainer suscripcionesHistoricoDataBaseContainer = new WebSuscripcionesHistoricoDataBaseContainer(dataBaseAccess);
                    suscripcionesHistoricoDataBaseContainer.deleteBySuscripcion(webSuscripcionesDataBase.getRegId(), webSuscripcionesDataBase.getSusId());
                    WebSuscripcionesPagosDataBaseContainer suscripcionesPagosDataBaseContainer = new WebSuscripcionesPagosDataBaseContainer(dataBaseAccess);
                    suscripcionesPagosDataBaseContainer.deleteBySuscripcion(webSuscripcionesDataBase.getRegId(), webSuscripcionesDataBase.getSusId());
					webSuscripcionesDataBase.delete();

					getInstance().commitTransaction();
                }
            }
			catch (PersistenceException exception)
			{
                getInstance().rollbackTransaction();
				throw new OrathorException(exception.Message, exception);
			}
			catch (Exception exception)
			{
                getInstance().rollbackTransaction();
				throw new OrathorException(exception.Message, exception);
			}
		}

        /// <summary>
        /// Deletes by the object's keys and only then marks it deleted; if the ids overload throws,
        /// setDeleted is skipped and its OrathorException reaches the caller. Because the ids
        /// overload ignores a missing row, an object whose row is already gone is still marked
        /// deleted.
        /// </summary>
        public void deleteWebSuscripciones(WebSuscripciones webSuscripciones)
		{
            try
            {
                deleteWebSuscripciones(webSuscripciones.RegId, webSuscripciones.SusId);
                webSuscripciones.setDeleted();
            }
			catch (OrathorException exception)
			{
				throw exception;
            }
        }

        /// <summary>
        /// Undoes a subscription process according to the registration state read for RegId,
        /// raising an error when the registration is missing. State Prueba keeps the subscription
        /// row but blanks some of its fields; state Pendiente removes the subscription row, the
        /// registration's users and the registration itself; any other state changes nothing. The
        /// comparisons are ordinal and case-sensitive, so a lower-case prueba falls into the
        /// no-change case. No transaction is begun in this method.
        /// </summary>
        public void cancelarProcesoSuscripcion(long regId, long susId)
        {
            try
            {
                WebRegistroDataBase webRegistroDataBase = new WebRegistroDataBase(dataBaseAccess);
                webRegistroDataBase.setRegId(regId);
                if (webRegistroDataBase.read())
                {
                    if (webRegistroDataBase.getRegEstado() == "Prueba")
                    {
                        WebSuscripcionesDataBase webSuscripcionesDataBase = new WebSuscripcionesDataBase(dataBaseAccess);
                        webSuscripcionesDataBase.setRegId(regId);
                        webSuscripcionesDataBase.setSusId(susId);

                        if (webSuscripcionesDataBase.read())
                        {
			                // Only these nine fields are cleared; every other field, such as
			                // SusApellido, SusMail, the address and the payment data, is written
			                // back with the value read above. A missing subscription row raises an
			                // error that names both ids.
			                webSuscripcionesDataBase.setSusNombre(string.Empty);
                            webSuscripcionesDataBase.setSusNombreEmpresa(string.Empty);
                            webSuscripcionesDataBase.setSusIdFiscal(string.Empty);
                            webSuscripcionesDataBase.setSusTelefonoPais(string.Empty);
                            webSuscripcionesDataBase.setSusTelefonoArea(string.Empty);
                            webSuscripcionesDataBase.setSusTelefonoNumero(string.Empty);
                            webSuscripcionesDataBase.setSusPaisIp(string.Empty);
                            webSuscripcionesDataBase.setSusPaisCodigo(string.Empty);
                            webSuscripcionesDataBase.setSusAceptaCondiciones(string.Empty);
                            webSuscripcionesDataBase.update();
                        }
                        else
                            throw new Exception("No existe una WebSuscripcion con RegId = " + regId + " y SusId = " + susId);
                    }
                    else
                        if (webRegistroDataBase.getRegEstado() == "Pendiente")
                        {
                            // No read precedes this delete. The subscription row goes first, then
                            // every user with this RegId, then the registration row that was read
                            // above.
                            WebSuscripcionesDataBase webSuscripcionesDataBase = new WebSuscripcionesDataBase(dataBaseAccess);
                            webSuscripcionesDataBase.setRegId(regId);
                            webSuscripcionesDataBase.setSusId(susId);
                            webSuscripcionesDataBase.delete();

                            WebRegistroUsuariosDataBase webRegistroUsuariosDataBase = new WebRegistroUsuariosDataBase(dataBaseAccess);
                            webRegistroUsuariosDataBase.setRegId(regId);
                            webRegistroUsuariosDataBase.deleteByRegId();                            

                            webRegistroDataBase.delete();
                        }
                }
                else
                    throw new Exception("No existe un WebRegistro con RegId = " + regId);
            }
            catch (PersistenceException exception)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Tries to lock the stored row for this object and reports Ok, WithoutStoreObject when the
        /// row no longer exists, or VersionMismatch when it exists but the lock failed. On Ok the
        /// transaction begun here is left open, so the caller ends it with a commit or rollback.
        /// Other failures are rolled back and wrapped.
        /// </summary>
        public LockingResult lockWebSuscripciones(WebSuscripciones webSuscripciones, bool bUpdate)
		{
			LockingResult result = LockingResult.Ok;

			try
			{
				getInstance().beginTransaction();

				WebSuscripcionesDataBase webSuscripcionesDataBase = objectToObjectDataBase(webSuscripciones);

				if (!webSuscripcionesDataBase.Lock())
				{
					getInstance().rollbackTransaction();

					// The existence check runs after the rollback, as its own read, and tells a
					// deleted row apart from one that still exists.
					if (!existsWebSuscripciones(webSuscripciones.RegId,webSuscripciones.SusId))
						result = LockingResult.WithoutStoreObject;
					else
						result = LockingResult.VersionMismatch;
				}
				else
					result = LockingResult.Ok;
			}
			catch (PersistenceException exception)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(exception.Message, exception);
			}
			catch (OrathorException exception)
			{
				getInstance().rollbackTransaction();

				// An OrathorException, which existsWebSuscripciones itself can raise, is searched
				// for the Oracle code ORA-00054 in its message; only that case returns
				// VersionMismatch instead of being rethrown.
				if (!exception.Message.Contains("ORA-00054"))
					throw new OrathorException(exception.Message, exception);
				else
					result = LockingResult.VersionMismatch;
			}
			catch (Exception exception)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(exception.Message, exception);
			}

			return result;
		}

		/*****************************************/

		public BusinessContainer<WebSuscripciones> readWebSuscripciones(string searchText, int rows)
		{
			// Searches with readByDesc using the text and the row limit, then loads history and
			// payments for every row found through readWebSuscripcionesLin.
			try
			{
				WebSuscripcionesDataBaseContainer webSuscripcionesDatabaseContainer = new WebSuscripcionesDataBaseContainer(dataBaseAccess);
				webSuscripcionesDatabaseContainer.readByDesc(searchText, rows);

				return readWebSuscripcionesLin(webSuscripcionesDatabaseContainer);
			}
			catch (PersistenceException exception)
			{
				throw new OrathorException(exception.Message, exception);
			}
			catch (Exception exception)
			{
				throw new OrathorException(exception.Message, exception);
			}
		}

        /// <summary>
        /// Lists the subscriptions of the registration whose encrypted id is given, filtered by the
        /// search text and limited to rows, each with history and payments from
        /// readWebSuscripcionesLin.
        /// </summary>
        public BusinessContainer<WebSuscripciones> readWebSuscripcionesByRegId(string encryptedRegId, string searchText, int rows)
        {
            try
            {
                // The decrypted text is parsed as a 64-bit integer; text that doesn't parse throws
                // before any query, and the error is wrapped as OrathorException like any other.
                long regId = Int64.Parse(defaultEncrypter.DecryptString(encryptedRegId, defaultEncrypter.getDefaultKey()));
                WebSuscripcionesDataBaseContainer webSuscripcionesDatabaseContainer = new WebSuscripcionesDataBaseContainer(dataBaseAccess);
                webSuscripcionesDatabaseContainer.readByRegId(regId, searchText, rows);

                return readWebSuscripcionesLin(webSuscripcionesDatabaseContainer);
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Turns each header row of a container into a full business object. History comes from two
        /// reads, readSuscrNueva and readSuscrAnt, and the second is appended to the first, so
        /// entries from readSuscrNueva come first in SusHistoricos and in the indexes held by
        /// SusHisActual. Per header row this costs three queries plus one edition lookup per
        /// history entry.
        /// </summary>
        private BusinessContainer<WebSuscripciones> readWebSuscripcionesLin(WebSuscripcionesDataBaseContainer webSusDataBaseContainer)
        {
            BusinessContainer<WebSuscripciones> businessContainer = new BusinessContainer<WebSuscripciones>();

            IEnumerator enumerator = webSusDataBaseContainer.GetEnumerator();

            // The non-generic enumerator yields object, so each Current is cast to
            // WebSuscripcionesDataBase; a container holding any other type would fail that cast.
            while (enumerator.MoveNext())
            {
                WebSuscripciones webSuscripciones = objectDataBaseToObject((WebSuscripcionesDataBase)enumerator.Current);

                // Cargar historico
                WebSuscripcionesHistoricoDataBaseContainer suspHistoricoDataBaseContainer = new WebSuscripcionesHistoricoDataBaseContainer(dataBaseAccess);
                suspHistoricoDataBaseContainer.readSuscrNueva(webSuscripciones.RegId, webSuscripciones.SusId);
                WebSuscripcionesHistoricoDataBaseContainer suspHistoricoDataBaseContainerAnt = new WebSuscripcionesHistoricoDataBaseContainer(dataBaseAccess);
                suspHistoricoDataBaseContainerAnt.readSuscrAnt(webSuscripciones.RegId, webSuscripciones.SusId);

                suspHistoricoDataBaseContainer.AddRange(suspHistoricoDataBaseContainerAnt);

                foreach (WebSuscripcionesHistoricoDataBase suspHistDataBase in suspHistoricoDataBaseContainer)
                {
                    webSuscripciones.SusHistoricos.Add(objectDataBaseToObject(suspHistDataBase));
                }

                WebSuscripcionesHistorico susProductoActual = null;
                WebSuscripcionesHistorico susProductoModificarPendiente = null;
                // Here currency and edition text are applied in the same loop as the sorting; the
                // rules match the other readers: the last current entry wins, the first pending
                // one is set aside, the rest become Finalizada.
                foreach (WebSuscripcionesHistorico suspHist in webSuscripciones.SusHistoricos)
                {
                    suspHist.SusMontoMoneda = webSuscripciones.SusMontoMoneda;
                    SusProductoEdicion productoEdicion = getInstance().readSusProductoEdicion(suspHist.SusProductoCodigo, suspHist.SusEdicionCodigo);
                    if (productoEdicion != null)
                        suspHist.SusProductoDescripcion = productoEdicion.EdicionText;

                    if (suspHist.IsSusProductoHisActual)
                    {
                        suspHist.SusEstado = webSuscripciones.SusEstado;
                        susProductoActual = suspHist;
                        webSuscripciones.SusHisActual = webSuscripciones.SusHistoricos.IndexOf(suspHist);
                    }
                    else if (suspHist.IsSusProductoHisModifPendiente && susProductoModificarPendiente == null)
                        susProductoModificarPendiente = suspHist;
                    else
                        suspHist.SusEstado = "Finalizada";
                }

                // Same resolution as in readWebSuscripciones: a current entry of type P gives its
                // state and the current index to the pending one; otherwise the pending one
                // becomes Pendiente with ModifSaldoPositivo true only when its amount is strictly
                // higher.
                if (susProductoActual != null && susProductoModificarPendiente != null)
                {
                    decimal importeActual = susProductoActual.SusProductoImporte;
                    decimal importeAModificar = susProductoModificarPendiente.SusProductoImporte;
                    if (susProductoActual.SusProductoTipoMovimiento.Equals("P"))
                    {
                        // si el producto actual que esta activado es el periodo de prueba entonces se mostrara como actual el producto a modificar
                        susProductoModificarPendiente.SusEstado = susProductoActual.SusEstado;
                        webSuscripciones.SusHisActual = webSuscripciones.SusHistoricos.IndexOf(susProductoModificarPendiente);
                    }
                    else
                        if (importeAModificar > importeActual)
                        {
                            susProductoModificarPendiente.ModifSaldoPositivo = true;
                            susProductoModificarPendiente.SusEstado = "Pendiente";
                        }
                        else
                        {
                            susProductoModificarPendiente.ModifSaldoPositivo = false;
                            susProductoModificarPendiente.SusEstado = "Pendiente";
                        }
                }

                //Cargar pagos
                WebSuscripcionesPagosDataBaseContainer suspPagosDataBaseContainer = new WebSuscripcionesPagosDataBaseContainer(dataBaseAccess);
                suspPagosDataBaseContainer.readBySuscripcion(webSuscripciones.RegId, webSuscripciones.SusId);
                foreach (WebSuscripcionesPagosDataBase suspPago in suspPagosDataBaseContainer)
                {
                    webSuscripciones.SusPagos.Add(objectDataBaseToObject(suspPago));
                }

                // Results keep the order in which the container returned the header rows.
                businessContainer.Add(webSuscripciones);
            }

            return businessContainer;
        }

		/// <summary>
		/// Copies every column of a header row into a new model, the stored password included, and
		/// marks it PersistentObject so later saves treat it as stored. SusHistoricos, SusPagos and
		/// SusHisActual are not touched here; the readers fill them.
		/// </summary>
		private WebSuscripciones objectDataBaseToObject(WebSuscripcionesDataBase webSuscripcionesDataBase)
		{
            WebSuscripciones webSuscripciones = new WebSuscripciones();

            webSuscripciones.RegId = webSuscripcionesDataBase.getRegId();
            webSuscripciones.SusId = webSuscripcionesDataBase.getSusId();
            webSuscripciones.SusMedioPago = webSuscripcionesDataBase.getSusMedioPago();
            webSuscripciones.SusSuscripcionId = webSuscripcionesDataBase.getSusSuscripcionId();
            webSuscripciones.SusFechaInicio = webSuscripcionesDataBase.getSusFechaInicio();
            webSuscripciones.SusFechaUltimoPago = webSuscripcionesDataBase.getSusFechaUltimoPago();
            webSuscripciones.SusEstado = webSuscripcionesDataBase.getSusEstado();
            webSuscripciones.SusPagadorId = webSuscripcionesDataBase.getSusPagadorId();
            webSuscripciones.SusPagadorEstado = webSuscripcionesDataBase.getSusPagadorEstado();
            webSuscripciones.SusPeriodoPrueba1 = webSuscripcionesDataBase.getSusPeriodoPrueba1();
            webSuscripciones.SusPeriodoRegular = webSuscripcionesDataBase.getSusPeriodoRegular();
            webSuscripciones.SusMontoPeriodoPrueba1 = webSuscripcionesDataBase.getSusMontoPeriodoPrueba1();
            webSuscripciones.SusMontoPriodoRegular = webSuscripcionesDataBase.getSusMontoPriodoRegular();
            webSuscripciones.SusMontoMoneda = webSuscripcionesDataBase.getSusMontoMoneda();
            webSuscripciones.SusMail = webSuscripcionesDataBase.getSusMail();
            webSuscripciones.SusUsuario = webSuscripcionesDataBase.getSusUsuario();
            webSuscripciones.SusPassword = webSuscripcionesDataBase.getSusPassword();
            webSuscripciones.SusNombre = webSuscripcionesDataBase.getSusNombre();
            webSuscripciones.SusApellido = webSuscripcionesDataBase.getSusApellido();
            webSuscripciones.SusDireccion = webSuscripcionesDataBase.getSusDireccion();
            webSuscripciones.SusCiudad = webSuscripcionesDataBase.getSusCiudad();
            webSuscripciones.SusProvinciaEstado = webSuscripcionesDataBase.getSusProvinciaEstado();
            webSuscripciones.SusCodigoPostal = webSuscripcionesDataBase.getSusCodigoPostal();
            webSuscripciones.SusPais = webSuscripcionesDataBase.getSusPais();
            webSuscripciones.SusNombreEmpresa = webSuscripcionesDataBase.getSusNombreEmpresa();
            webSuscripciones.SusIdCupon = webSuscripcionesDataBase.getSusIdCupon();
            webSuscripciones.SusIdFiscal = webSuscripcionesDataBase.getSusIdFiscal();
            webSuscripciones.SusComentario = webSuscripcionesDataBase.getSusComentario();
            webSuscripciones.SusPromocion = webSuscripcionesDataBase.getSusPromocion();
            webSuscripciones.SusTelefonoPais = webSuscripcionesDataBase.getSusTelefonoPais();
            webSuscripciones.SusTelefonoArea = webSuscripcionesDataBase.getSusTelefonoArea();
            webSuscripciones.SusTelefonoNumero = webSuscripcionesDataBase.getSusTelefonoNumero();
            webSuscripciones.SusPaisIp = webSuscripcionesDataBase.getSusPaisIp();
            webSuscripciones.SusAceptaCondiciones = webSuscripcionesDataBase.getSusAceptaCondiciones();
            webSuscripciones.SusPaisCodigo = webSuscripcionesDataBase.getSusPaisCodigo();
            webSuscripciones.SusIvaImporte = webSuscripcionesDataBase.getSusIvaImporte();
            webSuscripciones.SusIvaPorcentaje = webSuscripcionesDataBase.getSusIvaPorcentaje();
            webSuscripciones.SusTracking = webSuscripcionesDataBase.getSusTracking();
            
			webSuscripciones.PersistenceState = PersistenceStateEnum.PersistentObject;

			return webSuscripciones;
		}
		
		/// <summary>
		/// Builds a new database object from the model field by field, RegId and SusId included,
		/// and leaves the model's PersistenceState unchanged. The history and payment lists are not
		/// part of it; the Internal save methods write them separately.
		/// </summary>
		private WebSuscripcionesDataBase objectToObjectDataBase(WebSuscripciones webSuscripciones)
		{
            WebSuscripcionesDataBase webSuscripcionesDataBase = new WebSuscripcionesDataBase(dataBaseAccess);

			webSuscripcionesDataBase.setRegId(webSuscripciones.RegId);
			webSuscripcionesDataBase.setSusId(webSuscripciones.SusId);
			webSuscripcionesDataBase.setSusMedioPago(webSuscripciones.SusMedioPago);
			webSuscripcionesDataBase.setSusSuscripcionId(webSuscripciones.SusSuscripcionId);
			webSuscripcionesDataBase.setSusFechaInicio(webSuscripciones.SusFechaInicio);
			webSuscripcionesDataBase.setSusFechaUltimoPago(webSuscripciones.SusFechaUltimoPago);
			webSuscripcionesDataBase.setSusEstado(webSuscripciones.SusEstado);
            webSuscripcionesDataBase.setSusPagadorId(webSuscripciones.SusPagadorId);
            webSuscripcionesDataBase.setSusPagadorEstado(webSuscripciones.SusPagadorEstado);
            webSuscripcionesDataBase.setSusPeriodoPrueba1(webSuscripciones.SusPeriodoPrueba1);
            webSuscripcionesDataBase.setSusPeriodoRegular(webSuscripciones.SusPeriodoRegular);
            webSuscripcionesDataBase.setSusMontoPeriodoPrueba1(webSuscripciones.SusMontoPeriodoPrueba1);
            webSuscripcionesDataBase.setSusMontoPriodoRegular(webSuscripciones.SusMontoPriodoRegular);
            webSuscripcionesDataBase.setSusMontoMoneda(webSuscripciones.SusMontoMoneda);
			webSuscripcionesDataBase.setSusMail(webSuscripciones.SusMail);
            webSuscripcionesDataBase.setSusUsuario(webSuscripciones.SusUsuario);
            webSuscripcionesDataBase.setSusPassword(webSuscripciones.SusPassword);
			webSuscripcionesDataBase.setSusNombre(webSuscripciones.SusNombre);
			webSuscripcionesDataBase.setSusApellido(webSuscripciones.SusApellido);
			webSuscripcionesDataBase.setSusDireccion(webSuscripciones.SusDireccion);
			webSuscripcionesDataBase.setSusCiudad(webSuscripciones.SusCiudad);
            webSuscripcionesDataBase.setSusProvinciaEstado(webSuscripciones.SusProvinciaEstado);            
			webSuscripcionesDataBase.setSusCodigoPostal(webSuscripciones.SusCodigoPostal);
			webSuscripcionesDataBase.setSusPais(webSuscripciones.SusPais);
			webSuscripcionesDataBase.setSusNombreEmpresa(webSuscripciones.SusNombreEmpresa);
			webSuscripcionesDataBase.setSusIdCupon(webSuscripciones.SusIdCupon);
			webSuscripcionesDataBase.setSusIdFiscal(webSuscripciones.SusIdFiscal);
			webSuscripcionesDataBase.setSusComentario(webSuscripciones.SusComentario);
            webSuscripcionesDataBase.setSusPromocion(webSuscripciones.SusPromocion);
            webSuscripcionesDataBase.setSusTelefonoPais(webSuscripciones.SusTelefonoPais);
            webSuscripcionesDataBase.setSusTelefonoArea(webSuscripciones.SusTelefonoArea);
			webSuscripcionesDataBase.setSusTelefonoNumero(webSuscripciones.SusTelefonoNumero);
            webSuscripcionesDataBase.setSusPaisIp(webSuscripciones.SusPaisIp);
			webSuscripcionesDataBase.setSusAceptaCondiciones(webSuscripciones.SusAceptaCondiciones);
            webSuscripcionesDataBase.setSusPaisCodigo(webSuscripciones.SusPaisCodigo);
			webSuscripcionesDataBase.setSusIvaImporte(webSuscripciones.SusIvaImporte);
			webSuscripcionesDataBase.setSusIvaPorcentaje(webSuscripciones.SusIvaPorcentaje);
            webSuscripcionesDataBase.setSusTracking(webSuscripciones.SusTracking);

			return webSuscripcionesDataBase;
		}

        /// <summary>
        /// Returns the jagged string array produced by the container's readInfoSuscripciones for
        /// the registration, passed through unchanged; any error is wrapped as OrathorException, so
        /// results is only returned when that call completes.
        /// </summary>
        public String[][] readInfoWebSuscripcionesUsuario(long regID)
        {
            String[][] results = null;
            try
            {
                WebSuscripcionesDataBaseContainer webSuscripcionesDatabaseContainer = new WebSuscripcionesDataBaseContainer(dataBaseAccess);
                results = webSuscripcionesDatabaseContainer.readInfoSuscripciones(regID);
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            return results;

        }

        /// <summary>
        /// Builds a PayPal subscription request and returns two strings: the endpoint URL at index
        /// 0 and the encrypted request from getEncryptedData at index 1. The return, cancel and
        /// notification pages are placed under the configured site URL once its IDIOMA token is
        /// replaced with idioma, and checkout details are packed into Custom.
        /// </summary>
        public string[] iniciarSuscripcionEnPaypal(string suscrKey, string idFiscal, string codPromocion, string codPais, 
            decimal ivaPorcentaje, decimal ivaImporte, SusProductoEdicion susProductoEdicion,
            string codMoneda, long cantidadUsuarios, decimal importeTotal, bool ahorroAnual, string idioma, bool regGratuitoPrevio)
        {
            try
            {
                // Replace swaps every IDIOMA occurrence in the configured base, so with idioma es
                // a base ending in /IDIOMA/ yields /es/ before the page names are appended.
                String UrlWebSite = Configuration.UrlWebSite.Replace("IDIOMA", idioma);
                Subscription paypalSuscr = new Subscription();
                // Development mode picks the PayPal sandbox endpoint and otherwise the live one;
                // the merchant account comes from configuration in both cases.
                if (Configuration.ModoDesarrollo)
                    paypalSuscr.PaypalBaseUrl = "https://www.sandbox.paypal.com/cgi-bin/webscr";
                else
                    paypalSuscr.PaypalBaseUrl = "https://www.paypal.com/cgi-bin/webscr";
                paypalSuscr.PaypalAccount = Configuration.CuentaPaypal;
                paypalSuscr.ReturnUrl = UrlWebSite + "completed-subscription.aspx";
                paypalSuscr.CancelUrl = UrlWebSite + "canceled-subscription.aspx";
                paypalSuscr.NotifyUrl = UrlWebSite + "IPNHandler.aspx";
                // With edition text Pro and 5 users the item name reads Pro (5 users).
                paypalSuscr.ItemName = susProductoEdicion.EdicionText + " (" + cantidadUsuarios + " users)";
                paypalSuscr.CurrencyCode = codMoneda;
                // Amounts use the en-US number format so the decimal separator is a dot whatever
                // the server culture: 1234.5 becomes 1234.5, not 1234,5.
                paypalSuscr.A3 = importeTotal.ToString(CultureInfo.CreateSpecificCulture("en-US").NumberFormat);
                // The billing period is one unit long, and T3 chooses the unit: Y when ahorroAnual
                // is set, M otherwise.
                paypalSuscr.P3 = "1";
                paypalSuscr.T3 = (ahorroAnual ? "Y" : "M");
                paypalSuscr.NoShipping = "1";
                paypalSuscr.Src = "1";
                // Custom packs eight fields separated by ?: subscription key, edition key, fiscal
                // id, promotion code, country code, VAT percentage, VAT amount and the
                // previous-free-registration flag written as True or False. The fields are
                // positional, so whatever splits them depends on this order, and a value that
                // itself contains ? would shift every later field.
                paypalSuscr.Custom = suscrKey + "?" + susProductoEdicion.EdicionKey + "?" + idFiscal + "?" + codPromocion + "?" +
                                        codPais + "?" +
                                        ivaPorcentaje.ToString(CultureInfo.CreateSpecificCulture("en-US").NumberFormat) + "?" +
                                        ivaImporte.ToString(CultureInfo.CreateSpecificCulture("en-US").NumberFormat) + "?" +
                                        regGratuitoPrevio.ToString(); 

                String[] paypalSubscrDatos = new String[2];
                paypalSubscrDatos[0] = paypalSuscr.PaypalBaseUrl;
                paypalSubscrDatos[1] = paypalSuscr.getEncryptedData();

                return paypalSubscrDatos;
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }            
        }

        /// <summary>
        /// Builds the same kind of PayPal request as iniciarSuscripcionEnPaypal, returning the
        /// endpoint at index 0 and the encrypted data at index 1, but for changing an existing
        /// subscription: it uses different return and cancel pages, sets Modify and fills no Custom
        /// field.
        /// </summary>
        public string[] modificarSuscripcionEnPaypal(string suscrKey, string nombre, string email, string idFiscal, string codPromocion, 
            string codPais, decimal ivaPorcentaje, decimal ivaImporte, SusProductoEdicion susProductoEdicion,
            string codMoneda, long cantidadUsuarios, decimal importeTotal, bool ahorroAnual, string idioma)
        {
            try
            {
                String UrlWebSite = Configuration.UrlWebSite.Replace("IDIOMA", idioma);
                Subscription paypalSuscr = new Subscription();
                if (Configuration.ModoDesarrollo)
                    paypalSuscr.PaypalBaseUrl = "https://www.sandbox.paypal.com/cgi-bin/webscr";
                else
                    paypalSuscr.PaypalBaseUrl = "https://www.paypal.com/cgi-bin/webscr";
                paypalSuscr.PaypalAccount = Configuration.CuentaPaypal;
                paypalSuscr.ReturnUrl = UrlWebSite + "subscription-modified.aspx";
                paypalSuscr.CancelUrl = UrlWebSite + "canceled-modification.aspx";
                paypalSuscr.NotifyUrl = UrlWebSite + "IPNHandler.aspx";
                paypalSuscr.ItemName = susProductoEdicion.EdicionText + " (" + cantidadUsuarios + " users)";
                paypalSuscr.CurrencyCode = codMoneda;
                paypalSuscr.A3 = importeTotal.ToString(CultureInfo.CreateSpecificCulture("en-US").NumberFormat);
                paypalSuscr.P3 = "1";
                paypalSuscr.T3 = (ahorroAnual ? "Y" : "M");
                paypalSuscr.NoShipping = "1";
                paypalSuscr.Src = "1";
                // Modify is the one field set here that the start request doesn't set; the other
                // fields mirror iniciarSuscripcionEnPaypal.
                paypalSuscr.Modify = "2";

                String[] paypalSubscrDatos = new String[2];
                paypalSubscrDatos[0] = paypalSuscr.PaypalBaseUrl;
                paypalSubscrDatos[1] = paypalSuscr.getEncryptedData();

                return paypalSubscrDatos;
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Starts a PayPal Express Checkout for a merchant-initiated billing agreement and returns
        /// the acknowledgement at index 0 and, at index 1, the redirect URL for the returned token
        /// on success or the error text from getErrorResponse otherwise. API credentials and the
        /// sandbox or live choice come from configuration; the return and cancel pages are appended
        /// to the configured site URL without IDIOMA replacement.
        /// </summary>
        public string[] startPaypalBillingAgreement(string billAgreementDescription, string suscrKey, string productoEdicionKey, string codMoneda,
                                                    decimal importeTotal, long cantidad, string periodo)
        {
            try
            {
                // Both entries start as empty strings and both are set before the method returns.
                string[] billAgreementDatos = new String[2] { "", "" };
                ExpressCheckoutHelper ecHelper = new ExpressCheckoutHelper(Configuration.PaypalApiUsername, Configuration.PaypalApiPassword,
                                                                           Configuration.PaypalApiSignature, (Configuration.ModoDesarrollo ? ExpressCheckoutHelper.Environment.SANDBOX : ExpressCheckoutHelper.Environment.LIVE));

                // Custom parameters are joined with ? as subscription key, edition key, quantity
                // and period; with key K, edition E, quantity 3 and period M the string is
                // K?E?3?M.
                String customParams = suscrKey + "?" + productoEdicionKey + "?" + cantidad + "?" + periodo;
                com.paypal.sdk.util.NVPCodec ecResult = ecHelper.setExpressCheckout(ExpressCheckoutHelper.BillingType.MerchantInitiatedBilling, billAgreementDescription, ExpressCheckoutHelper.PaymentAction.Sale,
                                    importeTotal, codMoneda, customParams, Configuration.UrlWebSite + "completed-billagreement.aspx", Configuration.UrlWebSite + "canceled-billagreement.aspx");

                billAgreementDatos[0] = ecResult["ACK"];
                // Success is detected by comparing ACK with the enum member's name as text; any
                // other ACK text goes to the error branch.
                if (ecResult["ACK"] == ExpressCheckoutHelper.ACK_Status.Success.ToString())
                    billAgreementDatos[1] = ecHelper.getExpressCheckoutUrl(ecResult["TOKEN"]);
                else
                    billAgreementDatos[1] = ecHelper.getErrorResponse(ecResult);

                return billAgreementDatos;
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /* WebSuscripcionesPagos */
        public WebSuscripcionesPagos createWebSuscripcionesPagos()
        {
            // Returns a new payment model without setting PersistenceState or keys;
            // updateWebSuscripcionesInternal and writeWebSuscripcionesInternal stamp RegId and
            // SusId when it is saved.
            return new WebSuscripcionesPagos();
        }

        /// <summary>
        /// Copies every payment column, the invoice series, number, date and issuing company
        /// included, into a new model marked PersistentObject.
        /// </summary>
        private WebSuscripcionesPagos objectDataBaseToObject(WebSuscripcionesPagosDataBase webSuscripcionesPagosDataBase)
        {
            WebSuscripcionesPagos webSuscripcionesPagos = new WebSuscripcionesPagos();

            webSuscripcionesPagos.RegId = webSuscripcionesPagosDataBase.getRegId();
            webSuscripcionesPagos.SusId = webSuscripcionesPagosDataBase.getSusId();
            webSuscripcionesPagos.SusPagoId = webSuscripcionesPagosDataBase.getSusPagoId();
            webSuscripcionesPagos.SusPagoTransaccionId = webSuscripcionesPagosDataBase.getSusPagoTransaccionId();
            webSuscripcionesPagos.SusSuscripcionId = webSuscripcionesPagosDataBase.getSusSuscripcionId();
            webSuscripcionesPagos.SusPagoTransaccionTipo = webSuscripcionesPagosDataBase.getSusPagoTransaccionTipo();
            webSuscripcionesPagos.SusPagoFecha = webSuscripcionesPagosDataBase.getSusPagoFecha();
            webSuscripcionesPagos.SusPagoEstado = webSuscripcionesPagosDataBase.getSusPagoEstado();
            webSuscripcionesPagos.SusPagoImporte = webSuscripcionesPagosDataBase.getSusPagoImporte();
            webSuscripcionesPagos.SusPagoMoneda = webSuscripcionesPagosDataBase.getSusPagoMoneda();
            webSuscripcionesPagos.SusPagoTipo = webSuscripcionesPagosDataBase.getSusPagoTipo();
            webSuscripcionesPagos.SusPagoNombreEmpresa = webSuscripcionesPagosDataBase.getSusPagoNombreEmpresa();
            webSuscripcionesPagos.SusPagoPagadorId = webSuscripcionesPagosDataBase.getSusPagoPagadorId();
            webSuscripcionesPagos.SusPagoPagadorEstado = webSuscripcionesPagosDataBase.getSusPagoPagadorEstado();
            webSuscripcionesPagos.SusPagoEmpresaFactura = webSuscripcionesPagosDataBase.getSusPagoEmpresaFactura();
            webSuscripcionesPagos.SusPagoFacturaSerie = webSuscripcionesPagosDataBase.getSusPagoFacturaSerie();
            webSuscripcionesPagos.SusPagoFacturaNumero = webSuscripcionesPagosDataBase.getSusPagoFacturaNumero();
            webSuscripcionesPagos.SusPagoFacturaFecha = webSuscripcionesPagosDataBase.getSusPagoFacturaFecha(); 
            

            webSuscripcionesPagos.PersistenceState = PersistenceStateEnum.PersistentObject;

            return webSuscripcionesPagos;
        }

        /// <summary>
        /// Maps the payment model to a new database object including SusPagoId; for a payment with
        /// no stored row that id is replaced by the next free one before the write.
        /// </summary>
        private WebSuscripcionesPagosDataBase objectToObjectDataBase(WebSuscripcionesPagos webSuscripcionesPagos)
        {
            WebSuscripcionesPagosDataBase webSuscripcionesPagosDataBase = new WebSuscripcionesPagosDataBase(dataBaseAccess);

            webSuscripcionesPagosDataBase.setRegId(webSuscripcionesPagos.RegId);
            webSuscripcionesPagosDataBase.setSusId(webSuscripcionesPagos.SusId);
            webSuscripcionesPagosDataBase.setSusPagoId(webSuscripcionesPagos.SusPagoId);
            webSuscripcionesPagosDataBase.setSusPagoTransaccionId(webSuscripcionesPagos.SusPagoTransaccionId);
            webSuscripcionesPagosDataBase.setSusSuscripcionId(webSuscripcionesPagos.SusSuscripcionId);
            webSuscripcionesPagosDataBase.setSusPagoTransaccionTipo(webSuscripcionesPagos.SusPagoTransaccionTipo);
            webSuscripcionesPagosDataBase.setSusPagoFecha(webSuscripcionesPagos.SusPagoFecha);
            webSuscripcionesPagosDataBase.setSusPagoEstado(webSuscripcionesPagos.SusPagoEstado);
            webSuscripcionesPagosDataBase.setSusPagoImporte(webSuscripcionesPagos.SusPagoImporte);
            webSuscripcionesPagosDataBase.setSusPagoMoneda(webSuscripcionesPagos.SusPagoMoneda);
            webSuscripcionesPagosDataBase.setSusPagoTipo(webSuscripcionesPagos.SusPagoTipo);
            webSuscripcionesPagosDataBase.setSusPagoNombreEmpresa(webSuscripcionesPagos.SusPagoNombreEmpresa);
            webSuscripcionesPagosDataBase.setSusPagoPagadorId(webSuscripcionesPagos.SusPagoPagadorId);
            webSuscripcionesPagosDataBase.setSusPagoPagadorEstado(webSuscripcionesPagos.SusPagoPagadorEstado);
            webSuscripcionesPagosDataBase.setSusPagoEmpresaFactura(webSuscripcionesPagos.SusPagoEmpresaFactura);
            webSuscripcionesPagosDataBase.setSusPagoFacturaSerie(webSuscripcionesPagos.SusPagoFacturaSerie);
            webSuscripcionesPagosDataBase.setSusPagoFacturaNumero(webSuscripcionesPagos.SusPagoFacturaNumero);
            webSuscripcionesPagosDataBase.setSusPagoFacturaFecha(webSuscripcionesPagos.SusPagoFacturaFecha);

            return webSuscripcionesPagosDataBase;
        }

        /* WebSuscripcionesHistorico */
        public WebSuscripcionesHistorico createWebSuscripcionesHistorico()
        {
            // Returns a new history entry without keys or PersistenceState; the save methods stamp
            // RegId, SusId and the movement id.
            return new WebSuscripcionesHistorico();
        }

        /// <summary>
        /// Copies the stored columns of a history row into a model marked PersistentObject.
        /// SusEstado, SusMontoMoneda, SusProductoDescripcion and ModifSaldoPositivo are not mapped;
        /// the readers derive them after mapping.
        /// </summary>
        private WebSuscripcionesHistorico objectDataBaseToObject(WebSuscripcionesHistoricoDataBase webSuscripcionesHistoricoDataBase)
        {
            WebSuscripcionesHistorico webSuscripcionesHistorico = new WebSuscripcionesHistorico();

            webSuscripcionesHistorico.RegId = webSuscripcionesHistoricoDataBase.getRegId();
            webSuscripcionesHistorico.SusId = webSuscripcionesHistoricoDataBase.getSusId();
            webSuscripcionesHistorico.SusProductoCodigo = webSuscripcionesHistoricoDataBase.getSusProductoCodigo();
            webSuscripcionesHistorico.SusEdicionCodigo = webSuscripcionesHistoricoDataBase.getSusEdicionCodigo();
            webSuscripcionesHistorico.SusProductoFechaDesde = webSuscripcionesHistoricoDataBase.getSusProductoFechaDesde();
            webSuscripcionesHistorico.SusProductoIdMovimiento = webSuscripcionesHistoricoDataBase.getSusProductoIdMovimiento();
            webSuscripcionesHistorico.SusProductoFechaHasta = webSuscripcionesHistoricoDataBase.getSusProductoFechaHasta();
            webSuscripcionesHistorico.SusProductoCantidad = webSuscripcionesHistoricoDataBase.getSusProductoCantidad();
            webSuscripcionesHistorico.SusProductoImporte = webSuscripcionesHistoricoDataBase.getSusProductoImporte();
            webSuscripcionesHistorico.SusProductoTipoMovimiento = webSuscripcionesHistoricoDataBase.getSusProductoTipoMovimiento();
            webSuscripcionesHistorico.SusProductoEstadoMovimiento = webSuscripcionesHistoricoDataBase.getSusProductoEstadoMovimiento();
            webSuscripcionesHistorico.SusProductoFechaValor = webSuscripcionesHistoricoDataBase.getSusProductoFechaValor();
            webSuscripcionesHistorico.SusProductoPagoUsuario = webSuscripcionesHistoricoDataBase.getSusProductoPagoUsuario();
            webSuscripcionesHistorico.SusProductoPagoMedio = webSuscripcionesHistoricoDataBase.getSusProductoPagoMedio();
            webSuscripcionesHistorico.SusProductoPagoTransaccionId = webSuscripcionesHistoricoDataBase.getSusProductoPagoTransaccionId();
            webSuscripcionesHistorico.SusProductoPagoTransaccionTipo = webSuscripcionesHistoricoDataBase.getSusProductoPagoTransaccionTipo();
            webSuscripcionesHistorico.SusProductoPagoPagadorId = webSuscripcionesHistoricoDataBase.getSusProductoPagoPagadorId();
            webSuscripcionesHistorico.SusProductoPagoPagadorEstado = webSuscripcionesHistoricoDataBase.getSusProductoPagoPagadorEstado();
            webSuscripcionesHistorico.SusProductoFacturaEmpresa = webSuscripcionesHistoricoDataBase.getSusProductoFacturaEmpresa();
            webSuscripcionesHistorico.SusProductoFacturaSerie = webSuscripcionesHistoricoDataBase.getSusProductoFacturaSerie();
            webSuscripcionesHistorico.SusProductoFacturaNumero = webSuscripcionesHistoricoDataBase.getSusProductoFacturaNumero();
            webSuscripcionesHistorico.SusProductoFacturaFecha = webSuscripcionesHistoricoDataBase.getSusProductoFacturaFecha();
            webSuscripcionesHistorico.SusPromocion = webSuscripcionesHistoricoDataBase.getSusPromocion();
            webSuscripcionesHistorico.SusPaisCodigo = webSuscripcionesHistoricoDataBase.getSusPaisCodigo();
            webSuscripcionesHistorico.SusProductoIvaImporte = webSuscripcionesHistoricoDataBase.getSusProductoIvaImporte();
            webSuscripcionesHistorico.SusProductoIvaPorcentaje = webSuscripcionesHistoricoDataBase.getSusProductoIvaPorcentaje();
            webSuscripcionesHistorico.SusProductoIdFiscal = webSuscripcionesHistoricoDataBase.getSusProductoIdFiscal();

            webSuscripcionesHistorico.PersistenceState = PersistenceStateEnum.PersistentObject;

            return webSuscripcionesHistorico;
        }

        /// <summary>
        /// Maps a history model to a database object including SusProductoIdMovimiento; the display
        /// fields derived by the readers are not saved.
        /// </summary>
        private WebSuscripcionesHistoricoDataBase objectToObjectDataBase(WebSuscripcionesHistorico webSuscripcionesHistorico)
        {
            WebSuscripcionesHistoricoDataBase webSuscripcionesHistoricoDataBase = new WebSuscripcionesHistoricoDataBase(dataBaseAccess);

            webSuscripcionesHistoricoDataBase.setRegId(webSuscripcionesHistorico.RegId);
            webSuscripcionesHistoricoDataBase.setSusId(webSuscripcionesHistorico.SusId);
            webSuscripcionesHistoricoDataBase.setSusProductoCodigo(webSuscripcionesHistorico.SusProductoCodigo);
            webSuscripcionesHistoricoDataBase.setSusEdicionCodigo(webSuscripcionesHistorico.SusEdicionCodigo);
            webSuscripcionesHistoricoDataBase.setSusProductoFechaDesde(webSuscripcionesHistorico.SusProductoFechaDesde);
            webSuscripcionesHistoricoDataBase.setSusProductoIdMovimiento(webSuscripcionesHistorico.SusProductoIdMovimiento);
            webSuscripcionesHistoricoDataBase.setSusProductoFechaHasta(webSuscripcionesHistorico.SusProductoFechaHasta);
            webSuscripcionesHistoricoDataBase.setSusProductoCantidad(webSuscripcionesHistorico.SusProductoCantidad);
            webSuscripcionesHistoricoDataBase.setSusProductoImporte(webSuscripcionesHistorico.SusProductoImporte);
            webSuscripcionesHistoricoDataBase.setSusProductoTipoMovimiento(webSuscripcionesHistorico.SusProductoTipoMovimiento);
            webSuscripcionesHistoricoDataBase.setSusProductoEstadoMovimiento(webSuscripcionesHistorico.SusProductoEstadoMovimiento);
            webSuscripcionesHistoricoDataBase.setSusProductoFechaValor(webSuscripcionesHistorico.SusProductoFechaValor);
            webSuscripcionesHistoricoDataBase.setSusProductoPagoUsuario(webSuscripcionesHistorico.SusProductoPagoUsuario);
            webSuscripcionesHistoricoDataBase.setSusProductoPagoMedio(webSuscripcionesHistorico.SusProductoPagoMedio);
            webSuscripcionesHistoricoDataBase.setSusProductoPagoTransaccionId(webSuscripcionesHistorico.SusProductoPagoTransaccionId);
            webSuscripcionesHistoricoDataBase.setSusProductoPagoTransaccionTipo(webSuscripcionesHistorico.SusProductoPagoTransaccionTipo);
            webSuscripcionesHistoricoDataBase.setSusProductoPagoPagadorId(webSuscripcionesHistorico.SusProductoPagoPagadorId);
            webSuscripcionesHistoricoDataBase.setSusProductoPagoPagadorEstado(webSuscripcionesHistorico.SusProductoPagoPagadorEstado);
            webSuscripcionesHistoricoDataBase.setSusProductoFacturaEmpresa(webSuscripcionesHistorico.SusProductoFacturaEmpresa);
            webSuscripcionesHistoricoDataBase.setSusProductoFacturaSerie(webSuscripcionesHistorico.SusProductoFacturaSerie);
            webSuscripcionesHistoricoDataBase.setSusProductoFacturaNumero(webSuscripcionesHistorico.SusProductoFacturaNumero);
            webSuscripcionesHistoricoDataBase.setSusProductoFacturaFecha(webSuscripcionesHistorico.SusProductoFacturaFecha);
            webSuscripcionesHistoricoDataBase.setSusPromocion(webSuscripcionesHistorico.SusPromocion);
            webSuscripcionesHistoricoDataBase.setSusPaisCodigo(webSuscripcionesHistorico.SusPaisCodigo);
            webSuscripcionesHistoricoDataBase.setSusProductoIvaImporte(webSuscripcionesHistorico.SusProductoIvaImporte);
            webSuscripcionesHistoricoDataBase.setSusProductoIvaPorcentaje(webSuscripcionesHistorico.SusProductoIvaPorcentaje);
            webSuscripcionesHistoricoDataBase.setSusProductoIdFiscal(webSuscripcionesHistorico.SusProductoIdFiscal);
           
            return webSuscripcionesHistoricoDataBase;
        }


        /// <summary>
        /// Builds one invoice list for a registration from three sources in this order: periodic
        /// subscription payments, history movements of type P as activation payments, and
        /// BrickPoints purchases. Node ids run consecutively across all three starting at 1: with
        /// two payments, one P movement and three purchase rows, payments get 1 and 2, the
        /// activation gets 3 and the purchases 4 to 6.
        /// </summary>
        public BusinessContainer<NodoWebSuscripcionFactura> readNodoWebSuscripcionFacturaByRegId(string encryptedRegId)
        {
            try
            {
                // Same decryption and parse as readWebSuscripcionesByRegId; an id that can't be
                // decrypted and parsed fails before any query.
                long regId = Int64.Parse(defaultEncrypter.DecryptString(encryptedRegId, defaultEncrypter.getDefaultKey()));
                BusinessContainer<NodoWebSuscripcionFactura> businessContainer = new BusinessContainer<NodoWebSuscripcionFactura>();

                //Cargar pagos suscripciones periódicas
                WebSuscripcionesPagosDataBaseContainer suspPagosDataBaseContainer = new WebSuscripcionesPagosDataBaseContainer(dataBaseAccess);
                // readByRegId returns payments of every subscription of the registration, so nodes
                // from several subscriptions share one list and are told apart by SusId.
                suspPagosDataBaseContainer.readByRegId(regId);
                int idNodo = 1;        
                foreach (WebSuscripcionesPagosDataBase suspPago in suspPagosDataBaseContainer)
                {
                    NodoWebSuscripcionFactura nodo = new NodoWebSuscripcionFactura();

                    nodo.RegId = suspPago.getRegId();
                    nodo.SusId = suspPago.getSusId();

                    nodo.Id = idNodo++;
                    nodo.FacturaSerie = suspPago.getSusPagoFacturaSerie();
                    nodo.FacturaNumero = suspPago.getSusPagoFacturaNumero();
                    nodo.FacturaFecha = suspPago.getSusPagoFacturaFecha();
                    nodo.FacturaEmpresaId = suspPago.getSusPagoEmpresaFactura();
                    nodo.PagoImporte = suspPago.getSusPagoImporte();
                    nodo.PagoMoneda = suspPago.getSusPagoMoneda();
                    nodo.PagoTransaccionId = suspPago.getSusPagoTransaccionId();
                    nodo.PagoFecha = suspPago.getSusPagoFecha();
                    nodo.TipoMovimiento = "Suscripción Periódica";

                    businessContainer.Add(nodo);
                }

                //Cargar pagos de activacion iniciales de suscripciones
                WebSuscripcionesHistoricoDataBaseContainer susHistDatabaseContainer = new WebSuscripcionesHistoricoDataBaseContainer(dataBaseAccess);
                susHistDatabaseContainer.readByRegId(regId);
                foreach (WebSuscripcionesHistoricoDataBase suspHistDataBase in susHistDatabaseContainer)
                {
                    // Only movements whose type is exactly P produce a node; other movement types
                    // are skipped and don't consume an id.
                    if (suspHistDataBase.getSusProductoTipoMovimiento() == "P")
                    {
                        NodoWebSuscripcionFactura nodo = new NodoWebSuscripcionFactura();

                        nodo.RegId = suspHistDataBase.getRegId();
                        nodo.SusId = suspHistDataBase.getSusId();

                        nodo.Id = idNodo++;
                        nodo.FacturaSerie = suspHistDataBase.getSusProductoFacturaSerie();
                        nodo.FacturaNumero = suspHistDataBase.getSusProductoFacturaNumero();
                        nodo.FacturaFecha = suspHistDataBase.getSusProductoFacturaFecha();
                        nodo.FacturaEmpresaId = suspHistDataBase.getSusProductoFacturaEmpresa();
                        nodo.PagoImporte = suspHistDataBase.getSusProductoImporte();
                        // History rows carry no currency, so it comes from the subscription
                        // header; readWebSuscripciones loads that whole subscription, history and
                        // payments included, once for every P movement, adding several queries per
                        // node.
                        nodo.PagoMoneda = readWebSuscripciones(suspHistDataBase.getRegId(), suspHistDataBase.getSusId()).SusMontoMoneda;
                        nodo.PagoTransaccionId = suspHistDataBase.getSusProductoPagoTransaccionId();
                        // The activation node's payment date is the movement's value date.
                        nodo.PagoFecha = suspHistDataBase.getSusProductoFechaValor();
                        nodo.TipoMovimiento = "Activación de Suscripción";

                        businessContainer.Add(nodo);
                    }
                }

                //Cargar pagos por compra de Brick-Points
                WebBPointsCompradosDataBaseContainer cpsDataBaseContainer = new WebBPointsCompradosDataBaseContainer(dataBaseAccess);
                // Purchases come from readByRegIdGrouped, and one node is made for each row it
                // returns.
                cpsDataBaseContainer.readByRegIdGrouped(regId);
                foreach (WebBPointsCompradosDataBase compraBPS in cpsDataBaseContainer)
                {
                    NodoWebSuscripcionFactura nodo = new NodoWebSuscripcionFactura();

                    nodo.RegId = compraBPS.getRegId();
                    nodo.SusId = compraBPS.getSusId();

                    nodo.Id = idNodo++;
                    nodo.FacturaSerie = compraBPS.getBPSCompraFacturaSerie();
                    nodo.FacturaNumero = compraBPS.getBPSCompraFacturaNumero();
                    nodo.FacturaFecha = compraBPS.getBPSCompraFacturaFecha();
                    nodo.FacturaEmpresaId = compraBPS.getBPSCompraFacturaEmpresa();
                    nodo.PagoImporte = compraBPS.getBPSCompraPagoImporte();
                    nodo.PagoMoneda = compraBPS.getBPSCompraPagoMoneda();
                    nodo.PagoTransaccionId = compraBPS.getBPSCompraPagoTransaccionId();
                    nodo.PagoFecha = compraBPS.getBPSCompraPagoFecha();
                    nodo.TipoMovimiento = "Compra de BrickPoints";

                    businessContainer.Add(nodo);
                }
                
                return businessContainer;
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

    }
}
