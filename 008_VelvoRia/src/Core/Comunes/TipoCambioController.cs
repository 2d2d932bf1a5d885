/*
 * Manages exchange-rate records, each keyed by an origin currency code, a destination currency
 * code and a quotation date, between the TipoCambio business object and the GTCambioDataBase row
 * object. Readers fill one row object's key setters or a GTCambioDataBaseContainer query, then map
 * each row through objectDataBaseToObject, and some also copy currency description, symbol and
 * units from the object returned by getInstance(). Writers validate first, map back with
 * objectToObjectDataBase, and run inside beginTransaction/commitTransaction, with a rollback on
 * any failure. Most public methods rethrow any failure as OrathorException with the original
 * exception kept as the inner one. getTipoDeCambio resolves a usable rate for a date from the
 * latest stored rate and a day allowance read from the origin currency.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

using VelvoRia.Core.Util;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Comunes;
using VelvoRia.Utils.Enums;

namespace VelvoRia.Core.Comunes
{
    /// <summary>
    /// Business controller for exchange rates; the database access handle and the transaction and
    /// currency helpers all come through BaseController.
    /// </summary>
    internal class TipoCambioController : BaseController
    {
        /// <summary>
        /// Hands both dependencies to BaseController, which exposes the dataBaseAccess field used
        /// to build every row and container object below.
        /// </summary>
        public TipoCambioController(DataBaseAccess dataBaseAccess, Instances.CommonAttributesContainer commonAtributes) : base(dataBaseAccess, commonAtributes) { }
        
        /// <summary>
        /// Returns a blank TipoCambio with no codes, date or value set, ready for a caller to fill
        /// and pass to writeTipoCambio.
        /// </summary>
        public TipoCambio createTipoCambio()
        {
            return new TipoCambio(); 
        }

        /// <summary>
        /// True when a row exists for the exact origin, destination and date key; lockTipoCambio
        /// and readTipoCambioBCtl also call it.
        /// </summary>
        public bool existsTipoCambio(string codMonedaO, string codMonedaD, DateTime fechaCotizacion)
        {
			try
			{
                // A fresh row object is built per call, so no key values carry over between calls.
                GTCambioDataBase cTipoCambioDataBase = new GTCambioDataBase(dataBaseAccess);
	
				cTipoCambioDataBase.setMonCodO(codMonedaO);
                cTipoCambioDataBase.setMonCodD(codMonedaD);
				cTipoCambioDataBase.setTCFec(fechaCotizacion);
				
                // Both catch blocks below turn any failure into OrathorException and keep the
                // original as the inner exception, the same wrapping used throughout the class.
                return cTipoCambioDataBase.exists();
			}
			catch (PersistenceException persistenceException)
			{
				throw new OrathorException(persistenceException.Message, persistenceException);
			}
			catch (Exception exception)
			{
				throw new OrathorException(exception.Message,exception);
			}
        }

        /// <summary>
        /// True when the currency code appears in any rate, either as origin or as destination; the
        /// destination query runs only when the origin query found nothing.
        /// </summary>
        public bool existsTipoCambio(string moneda)
        {
			try
			{
                bool resultado=false;

                GTCambioDataBase cTipoCambioDataBase = new GTCambioDataBase(dataBaseAccess);

                cTipoCambioDataBase.setMonCodO(moneda);
                // Example: with only a EUR to USD rate stored, asking for USD misses here and is
                // then found by the destination query below.
                if (cTipoCambioDataBase.existsByMonedaOrigen(moneda))
                {
                    resultado=true;
                }

                if (!resultado)
                {
                    // Clears the origin code set for the first query, so only the destination code
                    // is set on the row object for the second query.
                    cTipoCambioDataBase.setMonCodO(string.Empty);
                    cTipoCambioDataBase.setMonCodD(moneda);
                    if (cTipoCambioDataBase.existsByMonedaDestino(moneda))
                    {
                        resultado = true;
                    }
                }

                return resultado;
			}
			catch (PersistenceException persistenceException)
			{
				throw new OrathorException(persistenceException.Message, persistenceException);
			}
			catch (Exception exception)
			{
				throw new OrathorException(exception.Message,exception);
			}
        }

		/// <summary>
		/// Passes the search text straight to the row object's count and returns its result.
		/// </summary>
		public int countTipoCambio(string searchText)
		{
			try
			{
                GTCambioDataBase cTipoCambioDataBase = new GTCambioDataBase(dataBaseAccess);
                return cTipoCambioDataBase.count(searchText);
			}
			catch (PersistenceException persistenceException)
			{
				throw new OrathorException(persistenceException.Message, persistenceException);
			}
			catch (Exception exception)
			{
				throw new OrathorException(exception.Message,exception);
			}
		}

        /// <summary>
        /// Counts rows by running the same container query the paginated reader uses, with -1 for
        /// both page bounds, then walking the enumerator one item at a time.
        /// </summary>
        public int countTipoCambioByFilterAndPagination(string codMonedaB, string codMonedaE, DateTime fCotizacionD, DateTime fCotizacionH)
        {
			try
			{
			    int ocurrences = 0;

                GTCambioDataBaseContainer cGTCambioDataBaseContainer = new GTCambioDataBaseContainer(dataBaseAccess);
				
                // Begin and end are fixed at -1 here; readTipoCambioByFilterAndPagination forwards
                // the caller's own bounds to the same query.
                cGTCambioDataBaseContainer.readTipoCambioByFilterAndPagination(codMonedaB, codMonedaE, fCotizacionD, fCotizacionH, -1, -1);

                IEnumerator dataBaseObjectsEnumerator = cGTCambioDataBaseContainer.GetEnumerator();
                while (dataBaseObjectsEnumerator.MoveNext())
                {
                    ocurrences++;
                }

                return ocurrences;					
			}
			catch (PersistenceException persistenceException)
			{
				throw new OrathorException(persistenceException.Message, persistenceException);
			}
			catch (Exception exception)
			{
				throw new OrathorException(exception.Message,exception);
			}
        }

        /// <summary>
        /// Reads one rate by its full key and returns null when no row matches, so callers must
        /// check for null before use.
        /// </summary>
        public TipoCambio readTipoCambio(string codMonedaO, string codMonedaD, DateTime fechaCotizacion)
        {
			try
			{
                GTCambioDataBase cTipoCambioDataBase = new GTCambioDataBase(dataBaseAccess);

				cTipoCambioDataBase.setMonCodO(codMonedaO);
				cTipoCambioDataBase.setMonCodD(codMonedaD);
				cTipoCambioDataBase.setTCFec(fechaCotizacion);


                // read() fills the row object's remaining fields from the database when it returns
                // true; the mapping below depends on that.
                if (!cTipoCambioDataBase.read()) 
                    return null;

                // The mapped object carries the Persistent state set in objectDataBaseToObject.
                TipoCambio tipoCambio = objectDataBaseToObject(cTipoCambioDataBase);				
				return tipoCambio;				
			}

			catch (PersistenceException persistenceException)
			{
				throw new OrathorException(persistenceException.Message, persistenceException);
			}
			catch (Exception exception)
			{
				throw new OrathorException(exception.Message,exception);
			}
        }

        /// <summary>
        /// Returns whatever date readFechaAnterior reports for the given key; no null or
        /// missing-row case is handled here.
        /// </summary>
        public DateTime readTipoCambioFechaAnterior(string codMonedaO, string codMonedaD, DateTime fechaCotizacion)
        {
			try
			{
                GTCambioDataBase cTipoCambioDataBase = new GTCambioDataBase(dataBaseAccess);

				cTipoCambioDataBase.setMonCodO(codMonedaO);
				cTipoCambioDataBase.setMonCodD(codMonedaD);
				cTipoCambioDataBase.setTCFec(fechaCotizacion);

                DateTime fechaAnterior = cTipoCambioDataBase.readFechaAnterior();

                return fechaAnterior;
			}

			catch (PersistenceException persistenceException)
			{
				throw new OrathorException(persistenceException.Message, persistenceException);
			}
			catch (Exception exception)
			{
				throw new OrathorException(exception.Message,exception);
			}
        }

		/// <summary>
		/// Runs every check and records each failure on the object, so all errors are reported
		/// together instead of stopping at the first.
		/// </summary>
		public bool isValidTipoCambio(TipoCambio tipoCambio)
		{
			// External errors are cleared first so that validating the same object twice does not
			// stack up the messages from the previous run.
			tipoCambio.CleanExternalErrors();
			tipoCambio.IsValid();


			// Each currency code is checked on its own; an unknown origin and an unknown
			// destination each add errors under their own field name.
			if (!getInstance().existsMoneda(tipoCambio.CodMonedaO))
			{
				tipoCambio.AddExternalError("CodMonedaO", "Código de moneda orígen incorrecto: " + tipoCambio.CodMonedaO);
                tipoCambio.AddExternalError("CodMonedaO", dataBaseAccess.ToString());
				
			}
			if (!getInstance().existsMoneda(tipoCambio.CodMonedaD))
			{
				tipoCambio.AddExternalError("CodMonedaD", "Código de moneda destino incorrecto: " + tipoCambio.CodMonedaD);
                tipoCambio.AddExternalError("CodMonedaD", dataBaseAccess.ToString());
				
			}
            // Plain string equality, so the codes must match exactly, including case, to be
            // rejected as the same currency.
            if (tipoCambio.CodMonedaO == tipoCambio.CodMonedaD)
            {
                tipoCambio.AddExternalError("CodMonedaD", "No se puede introducir un tipo de cambio para la misma moneda");

            }
			
			// The verdict comes from the Error text once all checks have run; text made only of
			// whitespace counts as no error.
			if (!tipoCambio.Error.Trim().Equals(String.Empty)) 
				return false;
			
			return true;

		}

        /// <summary>
        /// Saves an edited rate; a positive value updates the row, while zero or a negative value
        /// deletes it.
        /// </summary>
        public void updateTipoCambio(TipoCambio tipoCambio)
        {
			// When validation fails nothing touches the database; an extra error is added and a
			// bare OrathorException is thrown.
			if (isValidTipoCambio(tipoCambio))
			{
				try
				{
					// The transaction starts before the mapping, so a failure anywhere after this
					// point reaches a catch block that rolls it back.
					getInstance().beginTransaction();
					GTCambioDataBase cTipoCambioDataBase = objectToObjectDataBase(tipoCambio);

                    // Example: Valor 0.92 updates the stored row; Valor 0 removes the row for that
                    // origin, destination and date.
                    if (tipoCambio.Valor > 0)
                    {
                        cTipoCambioDataBase.update();
                    }
                    else 
                    {
                        cTipoCambioDataBase.delete();
                    }
					
                    getInstance().commitTransaction();
                    // Set only after a successful commit, and set to Persistent even when the
                    // branch above deleted the row.
                    tipoCambio.PersistenceState = PersistenceStateEnum.Persistent;
                }
                catch (PersistenceException persistenceException)
				{
					// The failure message is recorded on the object under an empty field name
					// before rolling back, so a form showing the object's errors can show it.
					tipoCambio.AddExternalError(string.Empty, persistenceException.Message);
                    getInstance().rollbackTransaction();
					throw new OrathorException(persistenceException.Message, persistenceException);
				}
				catch (Exception exception)
				{
					tipoCambio.AddExternalError(string.Empty, exception.Message);
                    getInstance().rollbackTransaction();
					throw new OrathorException(exception.Message,exception);
				}
			}
			else 
			{
				// Reached only when validation fails, so the field errors from isValidTipoCambio
				// are already on the object.
				tipoCambio.AddExternalError(string.Empty, "Objeto Inváido");
				throw new OrathorException();
			}
        }

		/// <summary>
		/// Inserts a new rate after validation, using the same transaction and error wrapping as
		/// updateTipoCambio, but without the zero-value delete rule.
		/// </summary>
		public void writeTipoCambio(TipoCambio tipoCambio)
		{
			if (isValidTipoCambio(tipoCambio))
            { 
			    try	
		        {
				    getInstance().beginTransaction();
                    GTCambioDataBase cTipoCambioDataBase = objectToObjectDataBase(tipoCambio);

                    cTipoCambioDataBase.write();	
				    getInstance().commitTransaction();
                    // Marks the object Persistent only after the commit succeeds; on failure its
                    // state stays as it was.
                    tipoCambio.PersistenceState = PersistenceStateEnum.Persistent;
			    }
			    catch (PersistenceException persistenceException)
			    {
                    // Unlike updateTipoCambio, failures here are not copied onto the object's
                    // error list, only rethrown.
                    getInstance().rollbackTransaction();
				    throw new OrathorException(persistenceException.Message, persistenceException);
			    }
			    catch (Exception exception)
			    {
				    getInstance().rollbackTransaction();
                    throw new OrathorException(exception.Message,exception);
                }
            }
            else
            {
                tipoCambio.AddExternalError(string.Empty, "Objeto Inváido");
                throw new OrathorException();
            }
		}

        /// <summary>
        /// Deletes a rate by its full key inside its own transaction; no validation is run and
        /// nothing is read first.
        /// </summary>
        public void deleteTipoCambio(string codMonedaO, string codMonedaD, DateTime fechaCotizacion)
		{
			try	
			{
				// The transaction opens before the row object is built, so any failure from here
				// on is rolled back in the catch blocks.
				getInstance().beginTransaction();

                GTCambioDataBase cTipoCambioDataBase = new GTCambioDataBase(dataBaseAccess);

				cTipoCambioDataBase.setMonCodO(codMonedaO);
				cTipoCambioDataBase.setMonCodD(codMonedaD);
				cTipoCambioDataBase.setTCFec(fechaCotizacion);


				// The key setters above are the only fields set, so the delete relies on the key
				// alone.
				cTipoCambioDataBase.delete();
				
				getInstance().commitTransaction();
			}
			catch (PersistenceException persistenceException)
			{
				getInstance().rollbackTransaction();
                throw new OrathorException(persistenceException.Message, persistenceException);
			}
			catch (Exception exception)
			{
				getInstance().rollbackTransaction();
                throw new OrathorException(exception.Message,exception);
			}
		}

        /// <summary>
        /// Deletes through the key overload and then marks the object as deleted.
        /// </summary>
        public void deleteTipoCambio(TipoCambio tipoCambio)
		{
			try
			{
                this.deleteTipoCambio(tipoCambio.CodMonedaO,
                                    tipoCambio.CodMonedaD,
                                    tipoCambio.FechaCotizacion);			    

                // Runs only if the delete and its commit succeeded, since an exception from the
                // call above skips this line.
                tipoCambio.setDeleted();
			}
			catch (OrathorException orathorException)
			{
			   throw orathorException;
			}
		}

		/// <summary>
		/// Tries to lock the stored row for the given rate and reports OK, Locked or Deleted;
		/// bUpdate is not read in this body.
		/// </summary>
		public LockingResult lockTipoCambio(TipoCambio tipoCambio, Boolean bUpdate)
		{
			// Starts as Locked, which is the value returned when the ORA-00054 catch below
			// swallows the exception.
			LockingResult r = LockingResult.Locked;

			try
			{
				getInstance().beginTransaction();

                GTCambioDataBase cTipoCambioDataBase = objectToObjectDataBase(tipoCambio);

                
				// When Lock succeeds the transaction begun above is left open, so the lock lasts
				// until the caller commits or rolls back.
				if (!cTipoCambioDataBase.Lock())
				{
                    // The failed lock attempt is rolled back before the existence check, which
                    // then runs outside the transaction.
                    getInstance().rollbackTransaction();
                    if (!this.existsTipoCambio(tipoCambio.CodMonedaO, 
                                                tipoCambio.CodMonedaD, 
                                                tipoCambio.FechaCotizacion))
                    {
						r = LockingResult.Deleted;
                    }
                    else
                    {
                        r = LockingResult.Locked;
                    }                    
                }
				else
				{
                    // OK is the only result that leaves a transaction open for the caller to
                    // finish.
                    r = LockingResult.OK;
				}
			}
			catch (PersistenceException persistenceException)
			{
				getInstance().rollbackTransaction();
                throw new OrathorException(persistenceException.Message, persistenceException);
			}
			catch (OrathorException orathorException)
			{
				getInstance().rollbackTransaction();
				// ORA-00054 is the Oracle error for a resource that is busy under NOWAIT; any
				// other OrathorException is rethrown wrapped.
				if (!orathorException.Message.Contains("ORA-00054"))
				{
                    throw new OrathorException(orathorException.Message, orathorException);
				}

				// It is locked by another user
				r = LockingResult.Locked;
			}
			catch (Exception exception)
			{
				getInstance().rollbackTransaction();
                throw new OrathorException(exception.Message,exception);
			}
			
			// Example: a row removed by another session gives Lock false and exists false, so
			// Deleted; a row still present gives Locked.
			return r;
		}

        /// <summary>
        /// Reads up to the given number of rows matching the search text and fills in description,
        /// symbol and units for both currencies of each rate.
        /// </summary>
        public BusinessContainer<TipoCambio> readTipoCambio(string searchText, int rows)
        {
            try
            {
                GTCambioDataBaseContainer gTCambioDataBaseContainer = new GTCambioDataBaseContainer(dataBaseAccess);
                gTCambioDataBaseContainer.readByDesc(searchText, rows);

                BusinessContainer<TipoCambio> listaTipoCambio = new BusinessContainer<TipoCambio>();

                TipoCambio tipoCambio;
                Moneda moneda;
				IEnumerator dataBaseObjectsEnumerator = gTCambioDataBaseContainer.GetEnumerator();
				while(dataBaseObjectsEnumerator.MoveNext()) 
				{ 
					GTCambioDataBase cambioDataBase = (GTCambioDataBase) dataBaseObjectsEnumerator.Current;
                    tipoCambio = this.objectDataBaseToObject(cambioDataBase);

                    // One currency lookup per currency code per row; a code with no Moneda leaves
                    // that side's description, symbol and units unset instead of failing.
                    moneda = getInstance().getMonedaByCodigo(tipoCambio.CodMonedaO);
                    if (moneda != null)
                    {
                        tipoCambio.DescripcionMonedaO = moneda.Descripcion;
                        tipoCambio.SimboloO = moneda.Simbolo;
                        tipoCambio.UnidadesO = moneda.Unidades;
                    }

                    // The variable is cleared before the second lookup, so the null test below
                    // reflects only the destination lookup.
                    moneda = null;
                    moneda = getInstance().getMonedaByCodigo(tipoCambio.CodMonedaD);
                    if (moneda != null)
                    {
                        tipoCambio.DescripcionMonedaD = moneda.Descripcion;
                        tipoCambio.SimboloD = moneda.Simbolo;
                        tipoCambio.UnidadesD = moneda.Unidades;
                    }
                    
                    // Unlike the paginated readers, setUnchanged is not called, so items keep the
                    // Persistent state set by objectDataBaseToObject.
                    listaTipoCambio.Add(tipoCambio);
				}
				return listaTipoCambio;
            }

            catch (PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Lists the rates returned by the container's readByMoneda for the code, mapped without
        /// any currency description, symbol or units.
        /// </summary>
        public BusinessContainer<TipoCambio> readTipoCambioByMoneda(string codMonedaO)
        {
            try
            {
                GTCambioDataBaseContainer gTCambioDataBaseContainer = new GTCambioDataBaseContainer(dataBaseAccess);
                gTCambioDataBaseContainer.readByMoneda(codMonedaO);

                BusinessContainer<TipoCambio> listaTipoCambio = new BusinessContainer<TipoCambio>();

                TipoCambio tipoCambio;
                IEnumerator dataBaseObjectsEnumerator = gTCambioDataBaseContainer.GetEnumerator();
                while (dataBaseObjectsEnumerator.MoveNext())
                {
                    GTCambioDataBase cambioDataBase = (GTCambioDataBase)dataBaseObjectsEnumerator.Current;
                    tipoCambio = this.objectDataBaseToObject(cambioDataBase);

                    listaTipoCambio.Add(tipoCambio);
                }
                return listaTipoCambio;
            }

            catch (PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Forwards the filter values and the sign text unchanged to the container query and maps
        /// each row as it comes, without currency details.
        /// </summary>
        public BusinessContainer<TipoCambio> readTipoCambioByFilter(string codMonedaO, string codMonedaD, DateTime fechaCotizacion, string signo)
        {
            try
            {
                GTCambioDataBaseContainer gTCambioDataBaseContainer = new GTCambioDataBaseContainer(dataBaseAccess);
                gTCambioDataBaseContainer.readTipoCambioByFilter(codMonedaO, codMonedaD, fechaCotizacion, signo);

                BusinessContainer<TipoCambio> listaTipoCambio = new BusinessContainer<TipoCambio>();

                IEnumerator dataBaseObjectsEnumerator = gTCambioDataBaseContainer.GetEnumerator();
                while (dataBaseObjectsEnumerator.MoveNext())
                {
                    listaTipoCambio.Add(this.objectDataBaseToObject((GTCambioDataBase)dataBaseObjectsEnumerator.Current));
                }
                return listaTipoCambio;
            }

            catch (PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Reads one page of rates for the currency and date filters, adding only the currency
        /// descriptions, not symbols or units.
        /// </summary>
        public BusinessContainer<TipoCambio> readTipoCambioByFilterAndPagination(string codMonedaB, string codMonedaE, DateTime fCotizacionD, DateTime fCotizacionH, int begin, int end)
        {
            try
            {
                TipoCambio tipoCambio = new TipoCambio();
                Moneda moneda = new Moneda();

                GTCambioDataBaseContainer gTCambioDataBaseContainer = new GTCambioDataBaseContainer(dataBaseAccess);
                gTCambioDataBaseContainer.readTipoCambioByFilterAndPagination (codMonedaB, codMonedaE, fCotizacionD, fCotizacionH, begin, end);
                BusinessContainer<TipoCambio> listaTipoCambio = new BusinessContainer<TipoCambio>();

                IEnumerator dataBaseObjectsEnumerator = gTCambioDataBaseContainer.GetEnumerator();
                while (dataBaseObjectsEnumerator.MoveNext())
                {
                    GTCambioDataBase cambioDataBase = (GTCambioDataBase)dataBaseObjectsEnumerator.Current;
                    tipoCambio = this.objectDataBaseToObject(cambioDataBase);

                    // The Moneda created above is overwritten here for every row; a null lookup
                    // leaves DescripcionMonedaO unset.
                    moneda = getInstance().getMonedaByCodigo(tipoCambio.CodMonedaO);
                    if (moneda != null)
                    {
                        tipoCambio.DescripcionMonedaO = moneda.Descripcion;
                    }

                    moneda = getInstance().getMonedaByCodigo(tipoCambio.CodMonedaD);
                    if (moneda != null)
                    {
                        tipoCambio.DescripcionMonedaD = moneda.Descripcion;
                    }

                    // Called after the descriptions are set, so setting them does not leave the
                    // object marked as changed.
                    tipoCambio.setUnchanged();

                    listaTipoCambio.Add(tipoCambio);
                }
                return listaTipoCambio;
            }

            catch (PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }
        
        /// <summary>
        /// Reads one page of rates matching the search text and fills description, symbol and units
        /// for both sides, then marks each item unchanged.
        /// </summary>
        public BusinessContainer<TipoCambio> readTipoCambioPagination(string searchText, int begin, int end)
        {
            try
            {
                GTCambioDataBaseContainer gTCambioDataBaseContainer = new GTCambioDataBaseContainer(dataBaseAccess);
                gTCambioDataBaseContainer.readPagination(searchText, begin, end);

                BusinessContainer<TipoCambio> listaTipoCambio = new BusinessContainer<TipoCambio>();

                TipoCambio tipoCambio;
                Moneda moneda;
                IEnumerator dataBaseObjectsEnumerator = gTCambioDataBaseContainer.GetEnumerator();
                while (dataBaseObjectsEnumerator.MoveNext())
                {
                    GTCambioDataBase cambioDataBase = (GTCambioDataBase)dataBaseObjectsEnumerator.Current;
                    tipoCambio = this.objectDataBaseToObject(cambioDataBase);

                    moneda = getInstance().getMonedaByCodigo(tipoCambio.CodMonedaO);
                    if (moneda != null)
                    {
                        tipoCambio.DescripcionMonedaO = moneda.Descripcion;
                        tipoCambio.SimboloO = moneda.Simbolo;
                        tipoCambio.UnidadesO = moneda.Unidades;
                    }

                    moneda = null;
                    moneda = getInstance().getMonedaByCodigo(tipoCambio.CodMonedaD);
                    if (moneda != null)
                    {
                        tipoCambio.DescripcionMonedaD = moneda.Descripcion;
                        tipoCambio.SimboloD = moneda.Simbolo;
                        tipoCambio.UnidadesD = moneda.Unidades;
                    }
              
                    tipoCambio.setUnchanged();

                    listaTipoCambio.Add(tipoCambio);
                }
                return listaTipoCambio;
            }

            catch (PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Lists the rates the container's readTipoCambioByCodigoDestino returns for the
        /// destination code and date, with full currency details for both sides, each marked
        /// unchanged.
        /// </summary>
        public BusinessContainer<TipoCambio> readTipoCambioByCodigoDestino(string MonedaDestino, DateTime FechaCotizacion)
        {
            try
            {
                GTCambioDataBaseContainer gTCambioDataBaseContainer = new GTCambioDataBaseContainer(dataBaseAccess);
                gTCambioDataBaseContainer.readTipoCambioByCodigoDestino(MonedaDestino, FechaCotizacion);

                BusinessContainer<TipoCambio> listaTipoCambio = new BusinessContainer<TipoCambio>();

                TipoCambio tipoCambio;
                Moneda moneda;
                IEnumerator dataBaseObjectsEnumerator = gTCambioDataBaseContainer.GetEnumerator();
                while (dataBaseObjectsEnumerator.MoveNext())
                {
                    GTCambioDataBase cambioDataBase = (GTCambioDataBase)dataBaseObjectsEnumerator.Current;
                    tipoCambio = this.objectDataBaseToObject(cambioDataBase);

                    moneda = getInstance().getMonedaByCodigo(tipoCambio.CodMonedaO);
                    if (moneda != null)
                    {
                        tipoCambio.DescripcionMonedaO = moneda.Descripcion;
                         tipoCambio.SimboloO = moneda.Simbolo;
                        tipoCambio.UnidadesO = moneda.Unidades;
                    }

                    moneda = null;
                    moneda = getInstance().getMonedaByCodigo(tipoCambio.CodMonedaD);
                    if (moneda != null)
                    {
                        tipoCambio.DescripcionMonedaD = moneda.Descripcion;
                        tipoCambio.SimboloD = moneda.Simbolo;
                        tipoCambio.UnidadesD = moneda.Unidades;
                    }

                    tipoCambio.setUnchanged();

                    listaTipoCambio.Add(tipoCambio);
                }
                return listaTipoCambio;
            }

            catch (PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Builds an entry list for one destination currency and date: stored rates first, then a
        /// blank placeholder for each configured currency pair that has no rate on that exact date.
        /// </summary>
        public BusinessContainer<TipoCambio> readTipoCambioBCtl(string monedaDestino, DateTime fechaCotizacion)
        {
            try
            {
                // The stored rates come already filled with currency details and marked unchanged.
                BusinessContainer<TipoCambio> listaTipoCambio= readTipoCambioByCodigoDestino(monedaDestino, fechaCotizacion);

                // The arguments are forwarded as given; each returned configuration supplies an
                // origin, a destination and a sign for one pair.
                BusinessContainer<MonedaConfiguracion> lMonedaConfiguracion = getInstance().readMonedaConfiguracion(monedaDestino, string.Empty, -1); 
                foreach(MonedaConfiguracion monedaConfiguracion in lMonedaConfiguracion)
                {
                    // One existence query per configured pair, so a pair that already has a row on
                    // this date is not added a second time.
                    if (!existsTipoCambio(monedaConfiguracion.MonedaOrigen, monedaConfiguracion.MonedaDestino, fechaCotizacion))
                    {
                        TipoCambio tipoCambio = new TipoCambio();
                        tipoCambio.CodMonedaO = monedaConfiguracion.MonedaOrigen;
                        tipoCambio.CodMonedaD = monedaConfiguracion.MonedaDestino;
                        tipoCambio.FechaCotizacion= fechaCotizacion;
                        // The sign is taken from the configuration and the value is left at its
                        // default, which the user is expected to fill in.
                        tipoCambio.Signo=monedaConfiguracion.Signo;

                        Moneda moneda = getInstance().getMonedaByCodigo(monedaConfiguracion.MonedaOrigen);
                        if (moneda != null)
                        {
                            tipoCambio.DescripcionMonedaO = moneda.Descripcion;
                            tipoCambio.SimboloO = moneda.Simbolo;
                            tipoCambio.UnidadesO = moneda.Unidades;
                        }

                        moneda = getInstance().getMonedaByCodigo(monedaConfiguracion.MonedaDestino);
                        if (moneda != null)
                        {
                            tipoCambio.DescripcionMonedaD = moneda.Descripcion;
                            tipoCambio.SimboloD = moneda.Simbolo;
                            tipoCambio.UnidadesD = moneda.Unidades;
                        }

                        // Placeholders are marked NewLocaly so they can be told apart from stored
                        // rows; saving one with Valor 0 through updateTipoCambio would take the
                        // delete path.
                        tipoCambio.PersistenceState = PersistenceStateEnum.NewLocaly;
                        listaTipoCambio.Add(tipoCambio);
                    }
                }
                return listaTipoCambio;
            }

            catch (PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Returns the key of every rate as an array of three strings: origin code, destination
        /// code and the quotation date as text.
        /// </summary>
        public string [][] getKeysTipoCambio()
        {

            try
            {
                GTCambioDataBaseContainer gTCambioDataBaseContainer = new GTCambioDataBaseContainer(dataBaseAccess);
                gTCambioDataBaseContainer.readByDesc(string.Empty,0);
                
                // The outer array is sized from the container's Count before the loop, which
                // assumes the enumerator yields exactly Count items.
                string[][] keysTipoCambio = new string[gTCambioDataBaseContainer.Count][];
                int cont=0;

                IEnumerator dataBaseObjectsEnumerator = gTCambioDataBaseContainer.GetEnumerator();
                while (dataBaseObjectsEnumerator.MoveNext())
                {
                    GTCambioDataBase gTCambioDataBase = (GTCambioDataBase)dataBaseObjectsEnumerator.Current;

                    // DateTime.ToString() with no format uses the current culture, so the date
                    // text differs between machines with different regional settings.
                    string[] fields= {
                                         gTCambioDataBase.getMonCodO(), 
                                         gTCambioDataBase.getMonCodD(), 
                                         gTCambioDataBase.getTCFec().ToString()
                                     };
                    keysTipoCambio[cont] = fields;
                    cont++;
                }
                return keysTipoCambio;
            }

            catch (PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }
        
        #region Métodos privados de conversion entre objetos

        /// <summary>
        /// Copies the five stored fields onto a new TipoCambio; currency descriptions, symbols and
        /// units are left for the callers to fill.
        /// </summary>
        private TipoCambio objectDataBaseToObject(GTCambioDataBase gTCambioDataBase)
        {
            TipoCambio tipoCambio = new TipoCambio();

            tipoCambio.CodMonedaO = gTCambioDataBase.getMonCodO();
            tipoCambio.CodMonedaD = gTCambioDataBase.getMonCodD();
            tipoCambio.FechaCotizacion = gTCambioDataBase.getTCFec();
            tipoCambio.Valor = gTCambioDataBase.getTCValor();
            tipoCambio.Signo = gTCambioDataBase.getTCSigno();
            // Every mapped object starts as Persistent, since it came from a stored row.
            tipoCambio.PersistenceState = VelvoRia.Core.PersistenceStateEnum.Persistent;

            return tipoCambio;
        }

        /// <summary>
        /// Copies key, value and sign onto a new row object; the business object's persistence
        /// state and currency details are not carried over.
        /// </summary>
        private GTCambioDataBase objectToObjectDataBase(TipoCambio tipoCambio)
        {
			GTCambioDataBase cGTCambioDataBase = new GTCambioDataBase(dataBaseAccess);

            cGTCambioDataBase.setMonCodO(tipoCambio.CodMonedaO);
            cGTCambioDataBase.setMonCodD(tipoCambio.CodMonedaD);
            cGTCambioDataBase.setTCFec(tipoCambio.FechaCotizacion);
			cGTCambioDataBase.setTCValor(tipoCambio.Valor);
			cGTCambioDataBase.setTCSigno(tipoCambio.Signo);

            return cGTCambioDataBase;
        }
        #endregion

        /// <summary>
        /// Returns a rate for the pair on the given date; instead of throwing when none fits, it
        /// returns a rate with value 0, an empty sign and an error message.
        /// </summary>
        public TipoCambio getTipoDeCambio(string monedaOrigen, string monedaDestino, DateTime fechaCotizacion)
        {
			try
			{
               TipoCambio tipoCambio = null;
                
               // Same currency needs no lookup: the result is 1 with sign "*" and the requested
               // date.
               if (monedaOrigen == monedaDestino)
               {
                   tipoCambio = new TipoCambio(monedaOrigen, 
                                                monedaDestino, 
                                                fechaCotizacion, 
                                                1, "*");
               }
               else
               {
                    GTCambioDataBase cGTCambioDataBase = new GTCambioDataBase(dataBaseAccess);
                    cGTCambioDataBase.setMonCodO(monedaOrigen);
                    cGTCambioDataBase.setMonCodD(monedaDestino);
                    cGTCambioDataBase.setTCFec(fechaCotizacion);

                    // On success the row object holds the stored rate, whose date may be earlier
                    // than the one requested.
                    if (cGTCambioDataBase.readUltimoTipoCambio())
                    {
                        // TimeSpan.Days is the whole-day part of the difference between the
                        // requested date and the stored rate's date.
                        TimeSpan diferenciaFechas = fechaCotizacion.Subtract(cGTCambioDataBase.getTCFec());
                        // The one is added so a rate from the same day already uses one day;
                        // example: requested on the 10th, stored on the 7th gives 3 + 1 = 4.
                        int diferenciaDias = diferenciaFechas.Days + 1;

                        GMonedasDataBase cGMonedasDataBase = new GMonedasDataBase(dataBaseAccess);
                        cGMonedasDataBase.setMonCod(monedaOrigen);
                        if( cGMonedasDataBase.read())
                        {

                            // The origin currency's GetMonInt value is the allowance; with 4 days
                            // used, an allowance of 5 leaves 1 and the rate is accepted, while 3
                            // leaves -1 and it is rejected.
                            if ((cGMonedasDataBase.getMonInt() - diferenciaDias) >= 0)
                            {
                                decimal valor;
                                // Sign "/" means the stored value is inverted, so callers always
                                // get a value to multiply by.
                                if (cGTCambioDataBase.getTCSigno() == "/")
                                {
                                    // Rounded to six decimals; example: a stored 4 gives 0.25 and
                                    // a stored 3 gives 0.333333, and a stored 0 raises a
                                    // divide-by-zero that the catch wraps in OrathorException.
                                    valor = Math.Round((1 / cGTCambioDataBase.getTCValor()), 6);
                                }
                                else 
                                {
                                    valor = cGTCambioDataBase.getTCValor();
                                }

                                tipoCambio = new TipoCambio(monedaOrigen, 
                                                            monedaDestino, 
                                                            cGTCambioDataBase.getTCFec(), 
                                                            valor, cGTCambioDataBase.getTCSigno());

                            }
                            else
                            {
                                // The stored rate is too old for the allowance, so a zero rate is
                                // returned dated on the requested day, not the stored one.
                                tipoCambio = new TipoCambio(monedaOrigen, 
                                                            monedaDestino, 
                                                            fechaCotizacion, 
                                                            0,
                                                            string.Empty);

                                tipoCambio.AddExternalError(string.Empty, "No existe Tipo de Cambio compatible");
                            }
                        }
                        else 
                        {
                            // The origin currency could not be read, so no allowance can be
                            // checked and a zero rate is returned with that reason.
                            tipoCambio = new TipoCambio(monedaOrigen, 
                                                            monedaDestino, 
                                                            fechaCotizacion, 
                                                            0,
                                                            string.Empty);
                            tipoCambio.AddExternalError(string.Empty, "No existe una moneda de código " + monedaOrigen);
                        }
                    }
                    else
                    {
                        // No stored rate was read for the pair, so the same zero rate and message
                        // as the too-old case are returned.
                        tipoCambio = new TipoCambio(monedaOrigen, 
                                                        monedaDestino, 
                                                        fechaCotizacion, 
                                                        0,
                                                        string.Empty);

                        tipoCambio.AddExternalError(string.Empty, "No existe Tipo de Cambio compatible");
                    }
                }
                // Never null here: each branch above assigns a result, and callers tell a failure
                // apart by its Error text or its value of 0.
                return tipoCambio;
			}
			catch (PersistenceException persistenceException)
			{
                throw new OrathorException(persistenceException.Message, persistenceException);
			}
			catch (Exception exception)
			{
                throw new OrathorException(exception.Message, exception);
			}
        }
    }
}
