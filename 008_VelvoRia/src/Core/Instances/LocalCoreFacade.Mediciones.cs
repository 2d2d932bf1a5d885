/*
 * Exposes operations on production measurements, certification measurements, their lines and
 * certification nodes as public facade methods. Each method forwards its arguments unchanged, in
 * the same order, to a controller and returns whatever that controller returns. None of these
 * methods adds validation, conversion or error handling, so null arguments, missing records and
 * exceptions surface exactly as the controller produces them. The controller accessors defined
 * here build each controller lazily from the dataBaseAccess and commonAttributes fields. They
 * cache it in controllersInstances under its class name, so every call on one facade instance
 * reuses the same controller object. Because the class derives from MarshalByRefObject, callers in
 * another application domain get a proxy to this instance rather than a copy, so they share that
 * cache.
 */
using System;
using System.Data;

using VelvoRia.Utils.Enums;
using VelvoRia.Utils;

namespace VelvoRia.Core.Instances
{
	/// <summary>
	/// WRAPPER CLASS
	/// </summary>
	internal partial class LocalCoreFacade : MarshalByRefObject, ICore, IDisposable
	{
        /// <summary>
        /// Mï¿½todo que sirve para ejecutar un store procedure de certificaciï¿½n de mediciones a partir de las mediciones de producciï¿½n
        /// </summary>
        /// <param name="sObra">Cï¿½digo de la obra</param>
        /// <param name="sPresupuesto">Cï¿½digo del presupuesto</param>
        /// <param name="iCodCertificacion">Cï¿½digo de la certificaciï¿½n</param>
        /// <param name="fechaMedProd">Fecha de las mediciones de producciï¿½n</param>
        public void writeMedicionesCertificacionByProduccion(string sObra, string sPresupuesto, int iCodCertificacion, DateTime fechaMedProd, DateTime fechaMedCer)
        {
            // Arguments are forwarded in declaration order, with the production date before the
            // certification date. Both are DateTime, so swapping them would still compile; callers
            // must pass fechaMedProd first and fechaMedCer second.
            getMedicionCertificacionController().writeMedicionesCertificacionByProduccion(sObra, sPresupuesto, iCodCertificacion, fechaMedProd, fechaMedCer);
        }

        /// <summary>
        /// Se rellenan las mediciones de certificaciones a partir de la fecha solicitada
        /// </summary>
        /// <param name="iCodCertificacion">Código de la certificación</param>
        public void writeNewMedicionesCertificacion(string sObra, string sPresupuesto, int iCodCertificacion, DateTime fecha)
        {
            // Unlike the ByProduccion and ByCertificacion variants, this call carries a single
            // date and no second date or base certification code. The controller receives only
            // obra, presupuesto, certification code and fecha.
            getMedicionCertificacionController().writeNewMedicionesCertificacion(sObra, sPresupuesto, iCodCertificacion, fecha);
        }

        /// <summary>
        /// Método que sirve para ejecutar un store procedure de certificación de mediciones a partir de los avances de otra certificación de la misma obra
        /// </summary>
        /// <param name="sObra">Código de la obra</param>
        /// <param name="sPresupuesto">Código del presupuesto</param>
        /// <param name="iCodCerti">Código de la certificación actual</param>
        /// <param name="iCodCertiBase">Código de la certificación a partir de la cual se certifica</param>
        public void writeMedicionesCertificacionByCertificacion(string sObra, string sPresupuesto, int iCodCerti, DateTime fecha, int iCodCertiBase)
        {
            // The certification date sits between the two certification codes. For example, a call
            // with (obra, presu, 5, fecha, 4) forwards 5 as the current certification and 4 as the
            // base certification. Two int arguments in different positions are easy to swap
            // without a compiler error.
            getMedicionCertificacionController().writeMedicionesCertificacionByCertificacion(sObra, sPresupuesto, iCodCerti, fecha, iCodCertiBase);
        }

        /// <summary>
        /// Ajusta la medición de certificación según el porcentaje indicado
        /// </summary>
        public void ajusteMedicionCertificacionByPorcentaje(VelvoRia.Core.PresupuestosObra.Mediciones.MedicionCertificacion objMedCerti, decimal porcentaje)
        {
            // Adjusts one certification measurement object rather than a whole set. This wrapper
            // does no range check on porcentaje, so a value such as -10 or 250 reaches the
            // controller unchanged.
            getMedicionCertificacionController().ajusteMedicionCertificacionByPorcentaje(objMedCerti, porcentaje);
        }

        /// <summary>
        /// Ajusta el valor de medición de certificación según el porcentaje indicado
        /// </summary>
        public void ajusteMedicionesCertificacionByPorcentaje(string sObra, string sPresupuesto, int iCodCerti, decimal porcentaje)
        {
            // This is the set-wide counterpart of the single-object adjustment. The certification
            // is identified by obra, presupuesto and certification code instead of an object
            // instance, and porcentaje is forwarded untouched.
            getMedicionCertificacionController().ajusteMedicionesCertificacionByPorcentaje(sObra, sPresupuesto, iCodCerti, porcentaje);
        }

        /// <summary>
        /// Ajusta las mediciones de certificación de un capítulo específico según el porcentaje indicado
        /// </summary>
        public void ajusteMedicionesCertificacionByPorcentajeNivelActual(string sObra, string sPresupuesto, int iCodCerti, decimal porcentaje, string sCapitulo)
        {
            // Takes the same certification key as the set-wide adjustment plus a chapter code in
            // the last position. The wrapper does not check that sCapitulo is non-null or that it
            // exists in the given budget.
            getMedicionCertificacionController().ajusteMedicionesCertificacionByPorcentajeNivelActual(sObra, sPresupuesto, iCodCerti, porcentaje, sCapitulo);
        }

        /// <summary>
        /// Ajusta el valor de medición de un capítulo y de sus inferiores según el porcentaje indicado
        /// </summary>
        public void ajusteMedicionesCertificacionByPorcentajeNivelActualeInferiores(string sObra, string sPresupuesto, int iCodCerti, decimal porcentaje, string sCapitulo)
        {
            // Its signature is identical to the current-level variant, and only the controller
            // method called differs. The compiler therefore cannot catch a mix-up between the two.
            getMedicionCertificacionController().ajusteMedicionesCertificacionByPorcentajeNivelActualeInferiores(sObra, sPresupuesto, iCodCerti, porcentaje, sCapitulo);
        }

        /// <summary>
        /// Deja las mediciones de certificación a 0 y pone los del presupuesto
        /// </summary>
        public void sincronizarMedicionCertificacionConPresupuesto(string sObra, string sPresupuesto, int iCodCert, DateTime fecha)
        {
            // This is the certification counterpart of
            // SincronizarMedicionProduccionConPresupuesto, but its facade name starts with a
            // lowercase letter while the production one starts with an uppercase letter. A search
            // for either spelling will miss the other.
            getMedicionCertificacionController().sincronizarMedicionCertificacionConPresupuesto(sObra, sPresupuesto, iCodCert, fecha);
        }

        #region Medicion Certificación

        /// <summary>
        /// Deletes by obra, presupuesto and numeric certification code and returns nothing. A
        /// missing record or a failed delete is reported to the caller only through whatever the
        /// controller throws.
        /// </summary>
        public void deleteMedicionCertificacion(string obra, string presupuesto, int codigo)
        {
            getMedicionCertificacionController().deleteMedicionCertificacion(obra, presupuesto, codigo);
        }

        /// <summary>
        /// This deletion entry point has exactly the same argument types as
        /// deleteMedicionCertificacion but calls a different controller method. Callers choose
        /// between the two by name alone.
        /// </summary>
        public void eliminarMedicionesCertificacion(string sObra, string sPresupuesto, int iCodigo)
        {
            getMedicionCertificacionController().eliminarMedicionesCertificacion(sObra, sPresupuesto, iCodigo);
        }

        /// <summary>
        /// importeTotal is forwarded together with the chapter filter. The returned container is
        /// the controller's own object, handed back without filtering or copying here.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.PresupuestosObra.Mediciones.CapituloFacturacionCertif> getCapitulosCertificacion(string obra, string presupuesto, int certificacion, string capitulo, decimal importeTotal)
        {
            return getMedicionCertificacionController().getCapitulosCertificacion(obra, presupuesto, certificacion, capitulo, importeTotal);
        }

        /// <summary>
        /// The DataSet returned is the one the controller builds from the single certification
        /// measurement object. No tables or columns are added or removed in this wrapper.
        /// </summary>
        public DataSet generarDataSetFromMedicionCertificacion(VelvoRia.Core.PresupuestosObra.Mediciones.MedicionCertificacion objMedCerti)
        {
            return getMedicionCertificacionController().generarDataSetFromMedicionCertificacion(objMedCerti);
        }

        /// <summary>
        /// The controller's ResultadoOperacion is returned unchanged, so any outcome information it
        /// carries is what the caller has to inspect.
        /// </summary>
        public ResultadoOperacion generarFacturacion(string sObra, string sPresupuesto, int certificacion)
        {
            return getMedicionCertificacionController().generarFacturacion(sObra, sPresupuesto, certificacion);
        }

        /// <summary>
        /// Takes an invoice object from the Facturacion namespace yet is served by the
        /// certification measurement controller. The boolean result comes back as is.
        /// </summary>
        public bool generarVencimientosFacturacion(VelvoRia.Core.Facturacion.FacturaDeVenta objFacturaVenta)
        {
            return getMedicionCertificacionController().generarVencimientosFacturacion(objFacturaVenta);
        }

        /// <summary>
        /// dValorIntroducido travels with the object it applies to. Nothing here rounds, bounds or
        /// converts the decimal before the controller sees it.
        /// </summary>
        public void actualizarMedicionesCertificacion(VelvoRia.Core.PresupuestosObra.Mediciones.MedicionCertificacion objMedCerti, decimal dValorIntroducido)
        {
            getMedicionCertificacionController().actualizarMedicionesCertificacion(objMedCerti, dValorIntroducido);
        }

        /// <summary>
        /// Returns the controller's header count for one obra and presupuesto pair. Paired with the
        /// pagination reader below, it lets a caller size pages before fetching them.
        /// </summary>
        public int countMedicionesCertificacionCabByObraPresupuesto(string sObra, string sPresupuesto)
        {
            return getMedicionCertificacionController().countMedicionesCertificacionCabByObraPresupuesto(sObra, sPresupuesto);
        }

        /// <summary>
        /// begin and end are forwarded as given. The wrapper checks neither that begin is not
        /// greater than end nor that either is non-negative, so the controller alone interprets the
        /// page bounds.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.PresupuestosObra.Mediciones.MedicionCertificacion> readMedicionesCertificacionCabByObraPresupuestoPagination(string sObra, string sPresupuesto, int begin, int end)
        {
            return getMedicionCertificacionController().readMedicionesCertificacionCabByObraPresupuestoPagination(sObra, sPresupuesto, begin, end);
        }

        #endregion

        #region Linea Medición Certificación

        /// <summary>
        /// Obtains a line object from the controller's create method. Any defaults the object
        /// carries come from the controller, not from this facade.
        /// </summary>
        public VelvoRia.Core.PresupuestosObra.Mediciones.LineaMedicionCertificacion createLineaMedicionCertificacion()
        {
            return getMedicionCertificacionController().createLineaMedicionCertificacion();
        }

        /// <summary>
        /// Certification lines are identified by five values in this order: obra, presupuesto,
        /// certification code, lineaDescomp and linea. The key-based read and delete methods below
        /// use the same order.
        /// </summary>
        public bool existsLineaMedicionCertificacion(string obra, string presupuesto, int codigo, int lineaDescomp, int linea)
        {
            return getMedicionCertificacionController().existsLineaMedicionCertificacion(obra, presupuesto, codigo, lineaDescomp, linea);
        }

        /// <summary>
        /// Overloaded with the searchText version further down. Passing two strings and three ints
        /// selects this one, while passing a string and an int selects the search version.
        /// </summary>
        public VelvoRia.Core.PresupuestosObra.Mediciones.LineaMedicionCertificacion readLineaMedicionCertificacion(string obra, string presupuesto, int codigo, int lineaDescomp, int linea)
        {
            return getMedicionCertificacionController().readLineaMedicionCertificacion(obra, presupuesto, codigo, lineaDescomp, linea);
        }

        /// <summary>
        /// Update and write both take the whole line object, so the key travels inside it instead
        /// of as separate arguments. Which of the two the caller picks decides which controller
        /// operation runs.
        /// </summary>
        public void updateLineaMedicionCertificacion(VelvoRia.Core.PresupuestosObra.Mediciones.LineaMedicionCertificacion lineaMedicionCertificacion)
        {
            getMedicionCertificacionController().updateLineaMedicionCertificacion(lineaMedicionCertificacion);
        }

        public void writeLineaMedicionCertificacion(VelvoRia.Core.PresupuestosObra.Mediciones.LineaMedicionCertificacion lineaMedicionCertificacion)
        {
            getMedicionCertificacionController().writeLineaMedicionCertificacion(lineaMedicionCertificacion);
        }

        /// <summary>
        /// Key-based delete using the five-part line key. The object-based overload that follows
        /// reaches a controller method of the same name, so overload resolution by argument type
        /// happens at both layers.
        /// </summary>
        public void deleteLineaMedicionCertificacion(string obra, string presupuesto, int codigo, int lineaDescomp, int linea)
        {
            getMedicionCertificacionController().deleteLineaMedicionCertificacion(obra, presupuesto, codigo, lineaDescomp, linea);
        }

        public void deleteLineaMedicionCertificacion(VelvoRia.Core.PresupuestosObra.Mediciones.LineaMedicionCertificacion lineaMedicionCertificacion)
        {
            getMedicionCertificacionController().deleteLineaMedicionCertificacion(lineaMedicionCertificacion);
        }

        /// <summary>
        /// bUpdate is forwarded with the line object, and the LockingResult is returned unchanged.
        /// The caller therefore sees exactly the lock outcome the controller reports.
        /// </summary>
        public LockingResult lockLineaMedicionCertificacion(VelvoRia.Core.PresupuestosObra.Mediciones.LineaMedicionCertificacion lineaMedicionCertificacion, bool bUpdate)
        {
            return getMedicionCertificacionController().lockLineaMedicionCertificacion(lineaMedicionCertificacion, bUpdate);
        }

        /// <summary>
        /// searchText and rows reach the controller without any check here. A row count such as 0
        /// or -1 is forwarded just like 50.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.PresupuestosObra.Mediciones.LineaMedicionCertificacion> readLineaMedicionCertificacion(string searchText, int rows)
        {
            return getMedicionCertificacionController().readLineaMedicionCertificacion(searchText, rows);
        }

        /// <summary>
        /// Returns the controller's jagged string array directly. Its row and column layout is
        /// defined by the controller.
        /// </summary>
        public string[][] getKeysLineaMedicionCertificacion()
        {
            return getMedicionCertificacionController().getKeysLineaMedicionCertificacion();
        }

        /// <summary>
        /// Totals are requested per certification line number iNumeroLinea, with the certification
        /// code in the key. The production counterpart uses a date in that position.
        /// </summary>
        public decimal getTotalLineasMedicionCertificacion(string sObra, string sPresupuesto, int codigo, int iNumeroLinea)
        {
            return getMedicionCertificacionController().getTotalLineasMedicionCertificacion(sObra, sPresupuesto, codigo, iNumeroLinea);
        }

        /// <summary>
        /// Takes a single line object but calls the plural deleteLineasMedicionCertificacion on the
        /// controller. The overload below reaches the same controller name with obra, presupuesto
        /// and codigo instead.
        /// </summary>
        public void deleteLineasMedicionCertificacion(VelvoRia.Core.PresupuestosObra.Mediciones.LineaMedicionCertificacion unidadesMedicionCertificacion)
        {
            getMedicionCertificacionController().deleteLineasMedicionCertificacion(unidadesMedicionCertificacion);
        }

        /// <summary>
        /// Uses the same key shape as getTotalLineasMedicionCertificacion. A caller can read the
        /// lines and their total for one line number with matching arguments.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.PresupuestosObra.Mediciones.LineaMedicionCertificacion> readLineasMedicionCertificacion(string sObra, string sPresupuesto, int codigoCert, int iNumeroLinea)
        {
            return getMedicionCertificacionController().readLineasMedicionCertificacion(sObra, sPresupuesto, codigoCert, iNumeroLinea);
        }

        /// <summary>
        /// dUnidades is forwarded for the new line without rounding. Only
        /// reemplazarLineasDeMedicionCertificacion receives an explicit precision.
        /// </summary>
        public void insertarLineaMedicionCertificacion(string sObra, string sPresupuesto, int iCodCertificacion, int iNumeroLinea, decimal dUnidades)
        {
            getMedicionCertificacionController().insertarLineaMedicionCertificacion(sObra, sPresupuesto, iCodCertificacion, iNumeroLinea, dUnidades);
        }

        /// <summary>
        /// The whole container is handed to the controller in one call, rather than being looped
        /// over here with writeLineaMedicionCertificacion.
        /// </summary>
        public void writeLineasMedicionCertificacion(BusinessContainer<VelvoRia.Core.PresupuestosObra.Mediciones.LineaMedicionCertificacion> objLineasContainer)
        {
            getMedicionCertificacionController().writeLineasMedicionCertificacion(objLineasContainer);
        }

        public void deleteLineasMedicionCertificacion(string obra, string presupuesto, int codigo)
        {
            getMedicionCertificacionController().deleteLineasMedicionCertificacion(obra, presupuesto, codigo);
        }

        /// <summary>
        /// Returns the decimal the controller computes from the replacement lines and iPrecision.
        /// The wrapper neither rounds it again nor checks that iPrecision is non-negative.
        /// </summary>
        public decimal reemplazarLineasDeMedicionCertificacion(BusinessContainer<VelvoRia.Core.PresupuestosObra.Mediciones.LineaMedicionCertificacion> lineas, int iPrecision)
        {
            return getMedicionCertificacionController().reemplazarLineasDeMedicionCertificacion(lineas, iPrecision);
        }

        #endregion

        #region Datos Obra

        /// <summary>
        /// Takes only an obra code yet is served by the certification measurement controller. The
        /// returned string is passed back unchanged.
        /// </summary>
        public string getCodigoPresupuestoCertificar(string sObra)
        {
            return getMedicionCertificacionController().getCodigoPresupuestoCertificar(sObra);
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Returns the production measurement controller, creating it on first use. The first call
        /// on a facade instance misses the cache, builds a controller, stores it and returns it.
        /// Every later call returns that same stored instance.
        /// </summary>
        public VelvoRia.Core.PresupuestosObra.Mediciones.MedicionProduccionController getMedicionProduccionController()
        {
            // The key tested here and the key passed to Add below must be the same string;
            // otherwise the cached controller is never found.
            if (controllersInstances.Contains("MedicionProduccionController"))
            {
                // The cast restores the concrete controller type from the shared cache entry. If
                // any other object were stored under this key, the cast would throw
                // InvalidCastException.
                return (VelvoRia.Core.PresupuestosObra.Mediciones.MedicionProduccionController)controllersInstances["MedicionProduccionController"];
            }
            else
            {
                // The controller is built with whatever dataBaseAccess and commonAttributes hold
                // at this moment. Both must already be set on the facade before the first
                // production call.
                VelvoRia.Core.PresupuestosObra.Mediciones.MedicionProduccionController controller = new VelvoRia.Core.PresupuestosObra.Mediciones.MedicionProduccionController(dataBaseAccess, commonAttributes);
                // Storing the instance is what lets later calls reuse it; without this line every
                // facade call would construct a new controller.
                controllersInstances.Add("MedicionProduccionController", controller);
                return controller;
            }
        }
        
        #endregion

        #region Medicion Produccion

        /// <summary>
        /// Every production measurement method from here on goes through
        /// getMedicionProduccionController, so all of them share the one cached controller of this
        /// facade instance.
        /// </summary>
        public VelvoRia.Core.PresupuestosObra.Mediciones.MedicionProduccion createMedicionProduccion()
        {
            return getMedicionProduccionController().createMedicionProduccion();
        }

        /// <summary>
        /// Production headers are keyed by obra, presupuesto and a date, whereas certification
        /// measurements are keyed by an integer certification code.
        /// </summary>
        public bool existsMedicionProduccionCab(string obra, string presupuesto, DateTime fecha)
        {
            return getMedicionProduccionController().existsMedicionProduccionCab(obra, presupuesto, fecha);
        }

        /// <summary>
        /// Overloaded with the searchText and rows version further down. Three arguments of types
        /// string, string and DateTime select this one.
        /// </summary>
        public VelvoRia.Core.PresupuestosObra.Mediciones.MedicionProduccion readMedicionProduccionCab(string obra, string presupuesto, DateTime fecha)
        {
            return getMedicionProduccionController().readMedicionProduccionCab(obra, presupuesto, fecha);
        }

        public BusinessContainer<VelvoRia.Core.PresupuestosObra.Mediciones.MedicionProduccion> readMedicionProduccionCabByCodigo(string obra, string tipoObra)
        {
            return getMedicionProduccionController().readMedicionProduccionCabByCodigo(obra, tipoObra);
        }

        /// <summary>
        /// Keyed by projectId alone and returns a BusinessReadResult rather than a plain object or
        /// container, as does processReadMedicionProduccionByProyecto below.
        /// </summary>
        public BusinessReadResult<VelvoRia.Core.PresupuestosObra.Mediciones.MedicionProduccion> processReadUltimaMedicionProduccion(string projectId)
        {
            return getMedicionProduccionController().processReadUltimaMedicionProduccion(projectId);
        }	

        public BusinessReadResult<VelvoRia.Core.PresupuestosObra.Mediciones.MedicionProduccion> processReadMedicionProduccionByProyecto(string projectId)
        {
            return getMedicionProduccionController().processReadMedicionProduccionByProyecto(projectId);
        }	

        /// <summary>
        /// Only the obra code is forwarded, with no presupuesto or date passed to the controller.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.PresupuestosObra.Mediciones.MedicionProduccion> readMedicionProduccionCabByObra(string obra)
        {
            return getMedicionProduccionController().readMedicionProduccionCabByObra(obra);
        }

        /// <summary>
        /// Update and write both take the full production measurement object. The facade does not
        /// choose between them, so that choice rests with the caller.
        /// </summary>
        public void updateMedicionProduccion(VelvoRia.Core.PresupuestosObra.Mediciones.MedicionProduccion medicionProduccion)
        {
            getMedicionProduccionController().updateMedicionProduccion(medicionProduccion);
        }

        public void writeMedicionProduccion(VelvoRia.Core.PresupuestosObra.Mediciones.MedicionProduccion medicionProduccion)
        {
            getMedicionProduccionController().writeMedicionProduccion(medicionProduccion);
        }

        /// <summary>
        /// This header delete has two overloads, one taking the key of obra, presupuesto and fecha
        /// and one taking the object. Each reaches the controller overload of matching shape.
        /// </summary>
        public void deleteMedicionProduccionCab(string obra, string presupuesto, DateTime fecha)
        {
            getMedicionProduccionController().deleteMedicionProduccionCab(obra, presupuesto, fecha);
        }

        public void deleteMedicionProduccionCab(VelvoRia.Core.PresupuestosObra.Mediciones.MedicionProduccion medicionProduccion)
        {
            getMedicionProduccionController().deleteMedicionProduccionCab(medicionProduccion);
        }

        /// <summary>
        /// Takes exactly the same key as the header delete above but calls a different controller
        /// method, so the compiler cannot flag picking the wrong one.
        /// </summary>
        public void deleteMedicionProduccion(string sObra, string sPresupuesto, DateTime fecha)
        {
            getMedicionProduccionController().deleteMedicionProduccion(sObra, sPresupuesto, fecha);
        }

        /// <summary>
        /// The LockingResult from the controller is returned unchanged, and bUpdate is passed along
        /// with the measurement object.
        /// </summary>
        public LockingResult lockMedicionProduccion(VelvoRia.Core.PresupuestosObra.Mediciones.MedicionProduccion medicionProduccion, bool bUpdate)
        {
            return getMedicionProduccionController().lockMedicionProduccion(medicionProduccion, bUpdate);
        }

        /// <summary>
        /// Returns a container. getMedicionProduccionCabByDesc below takes the same searchText and
        /// rows but returns a jagged string array instead.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.PresupuestosObra.Mediciones.MedicionProduccion> readMedicionProduccionCab(string searchText, int rows) 
        {			
            return getMedicionProduccionController().readMedicionProduccionCab(searchText, rows);
        }

        /// <summary>
        /// Reads production measurements for one obra, presupuesto and date.
        /// readMedicionesProduccionByCapitulo takes the same arguments plus a chapter filter at the
        /// end.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.PresupuestosObra.Mediciones.MedicionProduccion> readMedicionesProduccion(string sObra, string sPresupuesto, DateTime dtfecha)
        {
            return getMedicionProduccionController().readMedicionesProduccion(sObra, sPresupuesto, dtfecha);
        }

        /// <summary>
        /// This six-part key puts sDescomp before iContrato and fecha last.
        /// existsMedicionProduccion below puts fecha third and iContrato before sDescomp, so
        /// arguments cannot be copied between the two calls without reordering.
        /// </summary>
        public VelvoRia.Core.PresupuestosObra.Mediciones.MedicionProduccion readMedicionProduccion(string sObra, string sPresupuesto, string sCapitulo, string sDescomp, int iContrato, DateTime dtfecha)
        {
            return getMedicionProduccionController().readMedicionProduccion(sObra, sPresupuesto, sCapitulo, sDescomp, iContrato, dtfecha);
        }

        public string[][] getKeysMedicionProduccion()
        {
            return getMedicionProduccionController().getKeysMedicionProduccion();
        }

        public string[][] getMedicionProduccionCabByDesc(string searchText, int rows) 
        {			
            return getMedicionProduccionController().getMedicionProduccionCabByDesc(searchText, rows); 
        }

        /// <summary>
        /// Devuelve un listado de codigo y fecha de mediciones de producciï¿½n realizadas sobra una obra y presupuesto concretos
        /// </summary>
        /// <param name="sObra">Obra para la que se pide el listado</param>
        /// <returns>Listado de codigo y fecha de mediciones de producciï¿½n</returns>
        public string[][] getMedicionProduccionCabByObra(string sObra, string sPresupuesto)
        {
            // The listing is selected by obra and presupuesto, unlike
            // getMedicionProduccionCabByDesc, which selects by search text and row count.
            return getMedicionProduccionController().getMedicionProduccionCabByObra(sObra, sPresupuesto);
        }
        
		public DateTime getFechaUltimaMedicionProduccion(string sObra, string sPresupuesto)
		{
			// The return type is a non-nullable DateTime, so the controller always has to supply
			// some date, even when the obra and budget have no measurements.
			return getMedicionProduccionController().getFechaUltimaMedicionProduccion(sObra, sPresupuesto);
		}
		
        public VelvoRia.Core.PresupuestosObra.Mediciones.MedicionProduccion getUltimaMedicionProduccionByFecha(string sObra, string sPresupuesto, DateTime fecha)
		{
			// Adds a date argument to the last-measurement lookup, whereas
			// getUltimaMedicionProduccion below takes only obra and presupuesto.
			return getMedicionProduccionController().getUltimaMedicionProduccionByFecha(sObra, sPresupuesto, fecha);
		}

        public VelvoRia.Core.PresupuestosObra.Mediciones.MedicionProduccion getPrimeraMedicionProduccion(string sObra, string sPresupuesto)
        {
            // The first and last lookups share the obra and presupuesto key.
            // getPrimeraMedicionProduccionByUnidadDeObra narrows the first lookup with chapter,
            // work unit and contract.
            return getMedicionProduccionController().getPrimeraMedicionProduccion(sObra, sPresupuesto);
        }

        public VelvoRia.Core.PresupuestosObra.Mediciones.MedicionProduccion getUltimaMedicionProduccion(string sObra, string sPresupuesto)
        {
            return getMedicionProduccionController().getUltimaMedicionProduccion(sObra, sPresupuesto);
        }

        public VelvoRia.Core.PresupuestosObra.Mediciones.MedicionProduccion getPrimeraMedicionProduccionByUnidadDeObra(string sObra, string sPresupuesto, string sCapitulo, string sUnidadDeObra, int iContrato)
		{
			// The three extra filters go to the controller in the order sCapitulo, sUnidadDeObra,
			// iContrato. The two string filters must not be swapped, since the compiler cannot
			// tell them apart.
			return getMedicionProduccionController().getPrimeraMedicionProduccionByUnidadDeObra(sObra, sPresupuesto, sCapitulo, sUnidadDeObra, iContrato);
		}

        public BusinessContainer<VelvoRia.Core.PresupuestosObra.Mediciones.MedicionProduccion> readMedicionesProduccionByCapitulo(string sObra, string sPresupuesto, DateTime dtfecha, string sCapitulo)
        {
            // sCapitulo is appended after the date, in the last position, with the other arguments
            // matching readMedicionesProduccion.
            return getMedicionProduccionController().readMedicionesProduccionByCapitulo(sObra, sPresupuesto, dtfecha, sCapitulo);
        }

        /// <summary>
        /// Se rellenan las mediciones de produccion a partir de la fecha solicitada
        /// </summary>
        public void writeNewMedicionesProduccion(string sObra, string sPresupuesto, DateTime fecha)
        {
            // This is the production counterpart of writeNewMedicionesCertificacion. No
            // certification code is involved; the date alone accompanies obra and presupuesto.
            getMedicionProduccionController().writeNewMedicionesProduccion(sObra, sPresupuesto, fecha);
        }

        /// <summary>
        /// SP que sirve para rellenar los datos de una determinada medición a partir de los avances de la anterior medición
        /// </summary>
        /// <param name="sObra">Código de la obra</param>
        /// <param name="sPresupuesto">Código del presupuesto</param>
        /// <param name="fecha">Fecha a la cual se van a rellenar los datos</param>
        public void writeMedicionesProduccion(string sObra, string sPresupuesto, DateTime fecha, DateTime fechaAnterior)
        {
            // fecha is passed before fechaAnterior. Both are DateTime, so swapping them compiles
            // silently and hands the controller the earlier date in the target position.
            getMedicionProduccionController().writeMedicionesProduccion(sObra, sPresupuesto, fecha, fechaAnterior);
        }

        public bool existsMedicionProduccion(string obra, string presupuesto, DateTime fecha, string sCapitulo, int iContrato, string sDescomp)
        {
            // The order here is obra, presupuesto, fecha, sCapitulo, iContrato, sDescomp, which
            // differs from readMedicionProduccion, where sDescomp comes before iContrato and fecha
            // is last.
            return getMedicionProduccionController().existsMedicionProduccion(obra, presupuesto, fecha, sCapitulo, iContrato, sDescomp);
        }

        /// <summary>
        /// Ajusta la medición de produccón según el porcentaje indicado
        /// </summary>
        public void ajusteMedicionProduccionByPorcentaje(VelvoRia.Core.PresupuestosObra.Mediciones.MedicionProduccion objMedProd, decimal porcentaje)
        {
            // As with the certification version, no bounds check is made on porcentaje before it
            // reaches the controller.
            getMedicionProduccionController().ajusteMedicionProduccionByPorcentaje(objMedProd, porcentaje);
        }

        /// <summary>
        /// Actualiza el valor de medición por producción según el porcentaje indicado
        /// </summary>
        public void ajusteMedicionesProduccionByPorcentaje(string sObra, string sPresupuesto, DateTime dtfecha, decimal porcentaje)
        {
            // This and the two chapter-level adjustments below mirror the certification ones, with
            // a DateTime in place of the certification code.
            getMedicionProduccionController().ajusteMedicionesProduccionByPorcentaje(sObra, sPresupuesto, dtfecha, porcentaje);
        }

        /// <summary>
        /// Ajusta el valor de medición de un capítulo y de sus inferiores
        /// </summary>
        public void ajusteMedicionesProduccionByPorcentajeNivelActual(string sObra, string sPresupuesto, DateTime dtfecha, decimal porcentaje, string sCapitulo)
        {
            getMedicionProduccionController().ajusteMedicionesProduccionByPorcentajeNivelActual(sObra, sPresupuesto, dtfecha, porcentaje, sCapitulo);
        }

        /// <summary>
        /// Ajusta el valor de medición de un capítulo y de sus inferiores según el porcentaje indicado
        /// </summary>
        public void ajusteMedicionesProduccionByPorcentajeNivelActualeInferiores(string sObra, string sPresupuesto, DateTime dtfecha, decimal porcentaje, string sCapitulo)
        {
            // Same signature as the current-level variant; only the controller method differs, so
            // the compiler cannot catch a mix-up.
            getMedicionProduccionController().ajusteMedicionesProduccionByPorcentajeNivelActualeInferiores(sObra, sPresupuesto, dtfecha, porcentaje, sCapitulo);
        }

        /// <summary>
        /// Devuelve el cï¿½digo de ultima Medicion de Producciï¿½n para una obra en una fecha fijada
        /// </summary>
        /// <returns>Cï¿½digo de la ï¿½ltima Medicion de Producciï¿½n</returns>
        public int getLastNumeroMedicionProduccion(string sObra, string sPresup, DateTime fecha)
        {
            // fecha is forwarded with the obra and budget codes, and the controller's int is
            // returned directly.
            return getMedicionProduccionController().getLastNumeroMedicionProduccion(sObra, sPresup, fecha);
        }

        /// <summary>
        /// Deja las mediciones de producciï¿½n a 0 y pone los del presupuesto
        /// </summary>
        public void SincronizarMedicionProduccionConPresupuesto(string sObra, string sPresupuesto, DateTime fecha)
        {
            // The facade name starts with an uppercase S while the controller method starts with a
            // lowercase s, so a search for one spelling will not find the other.
            getMedicionProduccionController().sincronizarMedicionProduccionConPresupuesto(sObra, sPresupuesto, fecha);
        }

        /// <summary>
        /// ELIMINA todas las mediciones de una obra de una fecha determinada. Antes tiene que eliminar los datos de avance.
        /// </summary>
        /// <param name="dFecha">Fecha de las mediciones que se quieren eliminar</param>
        public void eliminarMedicionesProduccion(string sObra, string sPresupuesto, DateTime dFecha)
        {
            // This wrapper deletes no progress data itself. The call goes straight to the
            // controller's eliminarMedicionesProduccion with the three values given.
            getMedicionProduccionController().eliminarMedicionesProduccion(sObra, sPresupuesto, dFecha);
        }

        /// <summary>
        /// Obtiene las mediciones por producciï¿½n de la tarea
        /// </summary>
        /// <param name="sObra">Cï¿½digo de la Obra</param>
        /// <param name="sPresupuesto">Cï¿½digo del presupuesto</param>
        /// <param name="sCapitulo">Cï¿½digo del capï¿½tulo</param>
        /// <param name="sDescomp">Cï¿½digo del descompuesto</param>
        /// <param name="iContrato">Cï¿½digo del contrato</param>
        public VelvoRia.Core.PresupuestosObra.Mediciones.MedicionProduccion readByDescompuestoAvanceTarea(string sObra, string sPresupuesto, string sCapitulo, string sDescomp, int iContrato)
        {
            // This lookup has no date. Only obra, presupuesto, sCapitulo, sDescomp and iContrato
            // are forwarded, in that order.
            return getMedicionProduccionController().readByDescompuestoAvanceTarea(sObra, sPresupuesto, sCapitulo, sDescomp, iContrato);
        }

        /// <summary>
        /// Se encarga de llenar un data set llamado ds_informe, para poder usarlo luego en los informes Crystal Report.
        /// </summary>
        /// <param name="sDescripcion">Descripcion del campo de descripcion de los datos del informe</param>
        /// <param name="sPresupuestoDesc">Descripcion del campo de presupuesto de los datos del informe</param>
        /// <param name="sTotal">Descripcion del campo de total de los datos del informe</param>
		public DataSet getDataSetMedicionProduccion(BusinessContainer<VelvoRia.Core.PresupuestosObra.Mediciones.MedicionProduccion> objBusinessContainer, string sDescripcion, string sPresupuestoDesc, string sTotal)
		{
            // The three strings are forwarded with the container. The DataSet is built entirely by
            // the controller and returned without changes here.
            return getMedicionProduccionController().getDataSetMedicionProduccion(objBusinessContainer, sDescripcion, sPresupuestoDesc, sTotal);
		}

        /// <summary>
        /// Comprueba que la medición indicada sea posterior a la ultima existente
        /// </summary>
        /// <param name="sObra">Código de obra</param>
        /// <param name="sPresupuesto">Código de presupuesto</param>
        /// <param name="fechaActual">Fecha de la medición a comprobar</param>
        /// <returns>Si la fecha indicada es posterior a la última registrada</returns>
        public bool esValidaMedicionProduccion(string sObra, string sPresupuesto, DateTime fechaActual)
        {
            // Returns the controller's verdict as a bool. A caller can check it before creating a
            // production measurement for fechaActual.
            return getMedicionProduccionController().esValidaMedicionProduccion(sObra, sPresupuesto, fechaActual);
        }

        public void actualizarMedicionesProduccion(VelvoRia.Core.PresupuestosObra.Mediciones.MedicionProduccion objMedProdu, decimal dValorIntroducido)
        {
            // dValorIntroducido travels with the measurement object, and nothing here rounds or
            // bounds it.
            getMedicionProduccionController().actualizarMedicionesProduccion(objMedProdu, dValorIntroducido);
        }

        public int countMedicionesProduccionCabByObraPresupuesto(string sObra, string sPresupuesto)
        {
            // Together with the pagination reader below, this count lets a caller work out page
            // ranges for one obra and presupuesto.
            return getMedicionProduccionController().countMedicionesProduccionCabByObraPresupuesto(sObra, sPresupuesto);
        }

        public BusinessContainer<VelvoRia.Core.PresupuestosObra.Mediciones.MedicionProduccion> readMedicionesProduccionCabByObraPresupuestoPagination(string sObra, string sPresupuesto, int begin, int end)
        {
            // begin and end are passed through without checks, as in the certification pagination
            // reader.
            return getMedicionProduccionController().readMedicionesProduccionCabByObraPresupuestoPagination(sObra, sPresupuesto, begin, end);
        }

        #endregion

        #region Linea Medición Producción

        /// <summary>
        /// Production line methods use Linea in their facade names but mostly call controller
        /// methods named with Unidades; for example, deleteLineaMedicionProduccion calls
        /// deleteUnidadesMedicionProduccion. A maintainer tracing a call must translate between the
        /// two names.
        /// </summary>
        public VelvoRia.Core.PresupuestosObra.Mediciones.LineaMedicionProduccion createLineaMedicionProduccion()
        {
            return getMedicionProduccionController().createLineaMedicionProduccion();
        }

        public void deleteLineaMedicionProduccion(VelvoRia.Core.PresupuestosObra.Mediciones.LineaMedicionProduccion unidadesMedicionProduccion) 
        {
            getMedicionProduccionController().deleteUnidadesMedicionProduccion(unidadesMedicionProduccion);
        }
        
        /// <summary>
        /// This existence check uses four values: obra, presupuesto, fecha and linea. The key-based
        /// delete further down also takes lineaDescomp.
        /// </summary>
        public bool existsLineaMedicionProduccion(string obra, string presupuesto, DateTime fecha, int linea)
        {
            return getMedicionProduccionController().existsUnidadesMedicionProduccion(obra, presupuesto, fecha, linea);
        }

        public void updateLineaMedicionProduccion(VelvoRia.Core.PresupuestosObra.Mediciones.LineaMedicionProduccion unidadesMedicionProduccion)
        {
            getMedicionProduccionController().updateUnidadesMedicionProduccion(unidadesMedicionProduccion);
        }

        public void writeLineaMedicionProduccion(VelvoRia.Core.PresupuestosObra.Mediciones.LineaMedicionProduccion unidadesMedicionProduccion)
        {
            getMedicionProduccionController().writeUnidadesMedicionProduccion(unidadesMedicionProduccion);
        }

        public LockingResult lockLineaMedicionProduccion(VelvoRia.Core.PresupuestosObra.Mediciones.LineaMedicionProduccion unidadesMedicionProduccion, bool bUpdate)
        {
            return getMedicionProduccionController().lockUnidadesMedicionProduccion(unidadesMedicionProduccion, bUpdate);
        }

        /// <summary>
        /// Single-object and key-based plural deletes both call the controller's
        /// deleteLineasMedicionProduccion overloads. The argument types decide which overload runs.
        /// </summary>
        public void deleteLineasMedicionProduccion(VelvoRia.Core.PresupuestosObra.Mediciones.LineaMedicionProduccion unidadesMedicionProduccion)
        {
            getMedicionProduccionController().deleteLineasMedicionProduccion(unidadesMedicionProduccion);
        }

        public void deleteLineasMedicionProduccion(string obra, string presupuesto, DateTime fecha)
        {
            getMedicionProduccionController().deleteLineasMedicionProduccion(obra, presupuesto, fecha);
        }

        /// <summary>
        /// Same key shape as getTotalLineasMedicionProduccion, so the lines and their total for one
        /// line number can be fetched with matching arguments.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.PresupuestosObra.Mediciones.LineaMedicionProduccion> readLineasMedicionProduccion(string sObra, string sPresupuesto, DateTime fecha, int iNumeroLinea)
        {
            return getMedicionProduccionController().readLineasMedicionProduccion(sObra, sPresupuesto, fecha, iNumeroLinea);
        }

        public decimal getTotalLineasMedicionProduccion(string sObra, string sPresupuesto, DateTime fecha, int iNumeroLinea)
        {
            return getMedicionProduccionController().getTotalLineasMedicionProduccion(sObra, sPresupuesto, fecha, iNumeroLinea);
        }

        /// <summary>
        /// Same shape as insertarLineaMedicionCertificacion, with fecha in place of the
        /// certification code, and dUnidades forwarded unrounded.
        /// </summary>
        public void insertarLineaMedicionProduccion(string sObra, string sPresupuesto, DateTime fecha, int iNumeroLinea, decimal dUnidades)
        {
            getMedicionProduccionController().insertarLineaMedicionProduccion(sObra, sPresupuesto, fecha, iNumeroLinea, dUnidades);
        }      
        
        /// <summary>
        /// This key-based overload of deleteLineaMedicionProduccion takes five values, lineaDescomp
        /// included. It maps to the controller's deleteUnidadesMedicionProduccion overload of
        /// matching shape.
        /// </summary>
        public void deleteLineaMedicionProduccion(string obra, string presupuesto, DateTime fecha, int lineaDescomp, int linea) 
        {
            getMedicionProduccionController().deleteUnidadesMedicionProduccion(obra, presupuesto, fecha, lineaDescomp, linea);
        }

        /// <summary>
        /// The container version keeps the Unidades name, while the single-object
        /// writeLineaMedicionProduccion reaches the controller's writeUnidadesMedicionProduccion
        /// overload. Both land on the same controller method name and differ only in argument type.
        /// </summary>
        public void writeUnidadesMedicionProduccion(BusinessContainer<VelvoRia.Core.PresupuestosObra.Mediciones.LineaMedicionProduccion> objLineasContainer)
        {
            getMedicionProduccionController().writeUnidadesMedicionProduccion(objLineasContainer);
        }

        /// <summary>
        /// Returns the decimal computed by the controller from the lines and iPrecision. No further
        /// rounding or validation of iPrecision happens here.
        /// </summary>
        public decimal reemplazarLineasDeMedicionProduccion(BusinessContainer<VelvoRia.Core.PresupuestosObra.Mediciones.LineaMedicionProduccion> lineas, int iPrecision)
        {
            return getMedicionProduccionController().reemplazarLineasDeMedicionProduccion(lineas, iPrecision);
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Uses the same lazy create-and-cache pattern as getMedicionProduccionController but with
        /// its own key. The node controller is therefore a separate cached instance, built from the
        /// same dataBaseAccess and commonAttributes.
        /// </summary>
        public VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacionController getNodoMedicionCertificacionController()
        {
                if (controllersInstances.Contains("NodoMedicionCertificacionController"))
                {
                    // The cast recovers the node controller type from the cache entry stored under
                    // this key.
                    return (VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacionController)controllersInstances["NodoMedicionCertificacionController"];
                }
                else
                {
                        VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacionController controller = new VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacionController(dataBaseAccess, commonAttributes);
                        // Once stored, this instance serves every node method for the lifetime of
                        // the facade instance.
                        controllersInstances.Add("NodoMedicionCertificacionController", controller);
                        return controller;
                }
        }
        
        #endregion
        #region Nodo Medición Certificación

        public VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion createNodoMedicionCertificacion()
        {
        // Node methods pass the whole node object, so its key travels inside it. Even
        // existsNodoMedicionCertificacion below takes an object rather than separate key values.
        return getNodoMedicionCertificacionController().createNodoMedicionCertificacion();
        }

        public void updateNodoMedicionCertificacion(VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion nodoMedicionCertificacion) 
        {
        getNodoMedicionCertificacionController().updateNodoMedicionCertificacion(nodoMedicionCertificacion);
        }

        public void writeNodoMedicionCertificacion(VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion nodoMedicionCertificacion) 
        {
        getNodoMedicionCertificacionController().writeNodoMedicionCertificacion(nodoMedicionCertificacion);
        }

        public void deleteNodoMedicionCertificacion(VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion nodoMedicionCertificacion) 
        {
        getNodoMedicionCertificacionController().deleteNodoMedicionCertificacion(nodoMedicionCertificacion);
        }

        public bool existsNodoMedicionCertificacion(VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion nodoMedicionCertificacion)
        {
        return getNodoMedicionCertificacionController().existsNodoMedicionCertificacion(nodoMedicionCertificacion);
        }

        public LockingResult lockNodoMedicionCertificacion(VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion nodoMedicionCertificacion, bool bUpdate)
        {
        // bUpdate and the node object go to the controller together, and the LockingResult is
        // returned unchanged.
        return getNodoMedicionCertificacionController().lockNodoMedicionCertificacion(nodoMedicionCertificacion, bUpdate);
        }

        public BusinessReadResult<VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion> processReadNodosMedicionesCertificacion(string sObra, int iCodCert, DateTime fecha)
        {
            // Takes obra, certification code and date but no presupuesto, unlike
            // readNodosMedicionesCertificacion below. It also returns a BusinessReadResult instead
            // of a container.
            return getNodoMedicionCertificacionController().processReadNodosMedicionesCertificacion(sObra, iCodCert, fecha);
        }

        /// <summary>
        /// Lee los nodos de una certificación de una obra a una fecha
        /// </summary>
        /// <param name="sObra">Código de la obra</param>
        /// <param name="sPresupuesto">Código del presupuesto</param>
        /// <param name="iCodCerti">Código de la certificacion</param>
        /// <param name="fecha">Fecha de la certificación</param>
        public BusinessContainer<VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion> readNodosMedicionesCertificacion(string sObra, string sPresupuesto, int iCodCerti, DateTime fecha)
        {
            return getNodoMedicionCertificacionController().readNodosMedicionesCertificacion(sObra, sPresupuesto, iCodCerti, fecha);
        }

        public BusinessReadResult<VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion> processReadNodosCertificaciones(string tipoNodo, string obra, int certificacion, DateTime fecha, string capitulo, string descompuesto, string tipoDescompuesto)
        {
            // Seven filters are forwarded by position, with tipoNodo first. The string filters
            // capitulo, descompuesto and tipoDescompuesto must keep that order because the
            // compiler cannot tell them apart.
            return getNodoMedicionCertificacionController().processReadNodosCertificaciones(tipoNodo, obra, certificacion, fecha, capitulo, descompuesto, tipoDescompuesto);
        }

        public BusinessContainer<VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion> readNodosMedicionesCertificacion(VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion nodoMedicionCertificacion)
        {
            // This overload uses a node object as the filter, in contrast to the four-value
            // overload above. Argument types decide which one the compiler picks.
            return getNodoMedicionCertificacionController().readNodosMedicionesCertificacion(nodoMedicionCertificacion);
        }

        public decimal getTotalCostoMedicion(string sObra, string sPresupuesto, int iCodCertificacion)
        {
            // Total for a whole certification with no chapter. The per-chapter variants below add
            // sCapitulo as the last argument.
            return getNodoMedicionCertificacionController().getTotalCostoMedicion(sObra, sPresupuesto, iCodCertificacion);
        }

        /// <summary>
        /// Devuelve el Total de la Medición Certificacion para un capítulo determinado
        /// </summary>
        /// <param name="sObra">Código de Obra</param>
        /// <param name="sPresupuesto">Código de Presupuesto</param>
        /// <param name="sCapitulo">Código de Capítulo</param>
        /// <param name="iCodCertificacion">Código de Certificación Actual</param>
        public decimal getTotalCostoMedicionCertificacionByCapitulo(string sObra, string sPresupuesto, int iCodCertificacion, string sCapitulo)
        {
            // The argument order is certification code, then chapter, which differs from the order
            // of the param tags above; callers must follow the signature.
            return getNodoMedicionCertificacionController().getTotalCostoMedicionCertificacionByCapitulo(sObra, sPresupuesto, iCodCertificacion, sCapitulo);
        }

        /// <summary>
        /// Devuelve el Total Acumulado de CertAnterior + CertActual
        /// </summary>
        /// <param name="sObra">Código de la Obra</param>
        /// <param name="sPresupuesto">Código del Presupuesto</param>
        /// <param name="sCapitulo">Código del Capítulo</param>
        /// <param name="iCodCertificacion">Código de la Certificación Act</param>
        public decimal getTotalCostoMedicionCertificacionAnteriorByCapitulo(string sObra, string sPresupuesto, int iCodCertificacion, string sCapitulo)
        {
            // The Anterior, Actual and plain per-chapter totals take identical arguments, so only
            // the method name decides which controller total is returned.
            return getNodoMedicionCertificacionController().getTotalCostoMedicionCertificacionAnteriorByCapitulo(sObra, sPresupuesto, iCodCertificacion, sCapitulo);
        }

        public decimal getTotalCostoMedicionCertificacionActualByCapitulo(string sObra, string sPresupuesto, int iCodCertificacion, string sCapitulo)
        {
            return getNodoMedicionCertificacionController().getTotalCostoMedicionCertificacionActualByCapitulo(sObra, sPresupuesto, iCodCertificacion, sCapitulo);
        }

        # endregion

        # region Constructor NodoMedicionProduccion

        /// <summary>
        /// Follows the same lazy create-and-cache pattern under its own key. Until something calls
        /// this accessor, no production node controller exists in the cache.
        /// </summary>
        public VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionProduccionController getNodoMedicionProduccionController()
        {
                if (controllersInstances.Contains("NodoMedicionProduccionController"))
                {
                    return (VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionProduccionController)controllersInstances["NodoMedicionProduccionController"];
                }
                else
                {
                        VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionProduccionController controller = new VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionProduccionController(dataBaseAccess, commonAttributes);
                        // The new controller is stored before being returned, so repeated calls on
                        // this facade instance yield the same object.
                        controllersInstances.Add("NodoMedicionProduccionController", controller);
                        return controller;
                }
        }
        
        #endregion
    }
}
