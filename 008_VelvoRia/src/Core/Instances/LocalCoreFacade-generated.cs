/*
 * Exposes budget, chapter, Descompuesto, Unitario and PresupuestoFinal operations, plus CPCA
 * report queries, through the ICore facade by forwarding each call to a controller. Methods in the
 * PresupuestoController region get their controller from getPresupuestoController() on every call
 * and return its result unchanged, so validation, locking and persistence happen in the
 * controller. getInformeObraCPCAController and getSubcontrataDetController create their
 * controllers lazily and keep them in the shared controllersInstances map under a fixed string
 * key. Each of these controllers is built from the same dataBaseAccess and commonAttributes
 * fields. Deriving from MarshalByRefObject lets callers in another application domain use the
 * facade by reference, so each call runs where the object lives.
 */
using System;
using System.Xml.Serialization;

using VelvoRia.Core;
using VelvoRia.Core.Instances;
using VelvoRia.Utils;
using VelvoRia.Persistence.Access;
using VelvoRia.Utils.Enums;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using Presupuestos = VelvoRia.Core.PresupuestosObra.Presupuestos;
using Obras = VelvoRia.Core.PresupuestosObra.Obras;
using Informes = VelvoRia.Core.PresupuestosObra.Informes;

namespace VelvoRia.Core.Instances
{
    internal partial class LocalCoreFacade : MarshalByRefObject, ICore, IDisposable
    {
        #region PresupuestoController
        /// <summary>
        /// Passes the obra code, search text and the begin/end window through unchanged. This layer
        /// does no range check, so negative values or a begin past end reach the controller as
        /// given. Like every method in this region, it fetches the controller through
        /// getPresupuestoController() on each call, and any exception from the controller reaches
        /// the caller.
        /// </summary>
        public BusinessContainer<Presupuestos.PresupuestoBCtl> readPresupuestosBCtlByFilterAndPagination(String obra, String searchText
				, int begin, int end
				)
        {
			return getPresupuestoController().readPresupuestosBCtlByFilterAndPagination(obra, searchText
				, begin, end				);
        }

        /// <summary>
        /// Returns Presupuesto objects for one obra code. The paginated method above returns
        /// PresupuestoBCtl items filtered by text instead.
        /// </summary>
        public BusinessContainer<Presupuestos.Presupuesto> readPresupuestosByObra(String codObra)
        {
			return getPresupuestoController().readPresupuestosByObra(codObra);
        }
		
        /// <summary>
        /// cargarPresupuestosPorDefecto returns a container, while crearPresupuestosPorDefecto
        /// below returns nothing. Both take only the obra code and pass it through.
        /// </summary>
        public BusinessContainer<Presupuestos.PresupuestoBCtl> cargarPresupuestosPorDefecto(String codObra)
        {
			return getPresupuestoController().cargarPresupuestosPorDefecto(codObra);
        }
		
        public void crearPresupuestosPorDefecto(String codObra)
        {
			getPresupuestoController().crearPresupuestosPorDefecto(codObra);
        }

        /// <summary>
        /// Hands the whole ObraBCtl object to the controller rather than a code. The method is
        /// void, so the caller gets no status value back.
        /// </summary>
        public void writePresupuestosBCtlObra(Obras.ObraBCtl obra)
        {
			getPresupuestoController().writePresupuestosBCtlObra(obra);
        }
		// Funciones de CAPITULO.
        public Capitulo createCapitulo()
        {
			// The facade adds nothing to the new Capitulo, so any initial values come from the
			// controller.
			return getPresupuestoController().createCapitulo();
        }
		
        /// <summary>
        /// A chapter is addressed by three codes in this order: obra, sTPreCod, then sCapCod.
        /// readCapitulo below takes the same three codes in the same order.
        /// </summary>
        public Boolean existsCapitulo(String sObrCod, String sTPreCod, String sCapCod)
        {
			return getPresupuestoController().existsCapitulo(sObrCod, sTPreCod, sCapCod);
        }
		
        public Capitulo readCapitulo(String obrCod, String tPreCod, String capCod)
        {
			return getPresupuestoController().readCapitulo(obrCod, tPreCod, capCod);
        }
		
        /// <summary>
        /// updateCapitulo, writeCapitulo and deleteCapitulo each pass the same Capitulo instance to
        /// a different controller method. Which storage action each one performs is decided there,
        /// not here.
        /// </summary>
        public void updateCapitulo(Capitulo capitulo)
        {
			getPresupuestoController().updateCapitulo(capitulo);
        }
		
        public void writeCapitulo(Capitulo capitulo)
        {
			getPresupuestoController().writeCapitulo(capitulo);
        }
		
        public void deleteCapitulo(Capitulo capitulo)
        {
			getPresupuestoController().deleteCapitulo(capitulo);
        }
		
        /// <summary>
        /// bUpdate is passed through and the controller's LockingResult is returned as is. The
        /// facade neither retries nor throws on a refused lock, so the caller must check the
        /// result.
        /// </summary>
        public VelvoRia.Utils.Enums.LockingResult lockCapitulo(Capitulo capitulo, Boolean bUpdate)
        {
			return getPresupuestoController().lockCapitulo(capitulo, bUpdate);
        }
		
        public BusinessContainer<Capitulo> readCapitulosSearch(String sObrCod)
        {
			return getPresupuestoController().readCapitulosSearch(sObrCod);
        }
		
		/// <summary>
		/// The begin and end bounds go to the controller unchanged, just as in
		/// readPresupuestosBCtlByFilterAndPagination.
		/// </summary>
		public BusinessContainer<Capitulo> readCapitulosSearchPagination(String sObrCod, int begin, int end)
        {
			return getPresupuestoController().readCapitulosSearchPagination(sObrCod, begin, end);
        }
		
        /// <summary>
        /// Gets the count by loading the whole container from readCapitulosSearch for sObrCod and
        /// taking its Count. Every matching Capitulo is read just to get the number: for 250
        /// chapters, 250 objects are built and 250 is returned.
        /// </summary>
        public int countCapitulo(String sObrCod, String sTpreCod)
        {
			return getPresupuestoController().readCapitulosSearch(sObrCod).Count;
        }
		
        public BusinessContainer<Capitulo> readCapitulosOrder(String sObrCod, String sTpreCod)
        {
			return getPresupuestoController().readCapitulosOrder(sObrCod, sTpreCod);
        }
		
        public BusinessContainer<Capitulo> readCapitulos(String sObrCod, String sTpreCod)
        {
			return getPresupuestoController().readCapitulos(sObrCod, sTpreCod);
        }

        /// <summary>
        /// readSubCapitulos and readSubCapitulosDeCapitulo take the same three codes but call
        /// different controller methods. Swapping one for the other can change which rows come
        /// back.
        /// </summary>
        public BusinessContainer<Capitulo> readSubCapitulos(String sObrCod, String sTpreCod, string sCapCod)
        {
			return getPresupuestoController().readSubCapitulos(sObrCod, sTpreCod, sCapCod);
        }

        public BusinessContainer<Capitulo> readSubCapitulosDeCapitulo(string sObrCod, string sTpreCod, string sCapCod)
        {
			return getPresupuestoController().readSubCapitulosDeCapitulo(sObrCod, sTpreCod, sCapCod);
        }

        /// <summary>
        /// Takes searchText first, like the paginated read below with the same filter. The count
        /// can size the pages, and the read then fetches one begin/end window.
        /// </summary>
        public int countCapitulosByFilterObraAndPres(String searchText, String sObrCod, String sTpreCod)
        {
			return getPresupuestoController().countCapitulosByFilterObraAndPres(searchText, sObrCod, sTpreCod);
        }

        public BusinessContainer<Capitulo> readCapitulosByFilterObraAndPresPagination(String searchText, String sObrCod, String sTpreCod
				, int begin, int end
				)
        {
			return getPresupuestoController().readCapitulosByFilterObraAndPresPagination(searchText, sObrCod, sTpreCod
				, begin, end				);
        }
		
        /// <summary>
        /// The trailing order here is copiaLinea then sNuevoCodigo. The Descompuesto overload of
        /// copiarDescompuesto takes sNuevoCodigo then copiaLinea. Since one is bool and the other
        /// string, a swapped call fails to compile rather than passing wrong data.
        /// </summary>
        public void copiarCapitulo(Capitulo objCapituloOrigen, String sObrCod, String sTPreCod, String sCapCop, int iDigsCant, int iDigsPCosto, int iDigsPVenta, bool copiaLinea, string sNuevoCodigo)
        {
			getPresupuestoController().copiarCapitulo(objCapituloOrigen, sObrCod, sTPreCod, sCapCop, iDigsCant, iDigsPCosto, iDigsPVenta, copiaLinea, sNuevoCodigo);
        }
		
        /// <summary>
        /// iDigsTotVenta, iDigsCant and iDigsPVenta are forwarded untouched and unchecked.
        /// getTotalCosto below has the same shape with cost counterparts in place of the sale ones.
        /// </summary>
        public Decimal getTotalVenta(Capitulo objCapitulo, int iDigsTotVenta, int iDigsCant, int iDigsPVenta)
        {
			return getPresupuestoController().getTotalVenta(objCapitulo, iDigsTotVenta, iDigsCant, iDigsPVenta);
        }
		
        public Decimal getTotalCosto(Capitulo objCapitulo, int iDigsTotCosto, int iDigsCant, int iDigsPCosto)
        {
			return getPresupuestoController().getTotalCosto(objCapitulo, iDigsTotCosto, iDigsCant, iDigsPCosto);
        }

        /// <summary>
        /// subcontratarCapitulo and subcontratarUnidadesDeObra take the same Capitulo and flag but
        /// call separate controller methods. The facade changes nothing on the object itself.
        /// </summary>
        public void subcontratarCapitulo(Capitulo capitulo, bool value)
        {
			getPresupuestoController().subcontratarCapitulo(capitulo, value);
        }
		
        public void subcontratarUnidadesDeObra(Capitulo capitulo, bool value)
        {
			getPresupuestoController().subcontratarUnidadesDeObra(capitulo, value);
        }
		
        public string getCodigoCapituloNivelActualMaximo(Capitulo capitulo)
        {
			return getPresupuestoController().getCodigoCapituloNivelActualMaximo(capitulo);
        }
		
        /// <summary>
        /// Unlike getCodigoCapituloNivelActualMaximo above, which returns a code string, this
        /// checks a caller-supplied sCodigo against the same Capitulo and returns a Boolean.
        /// </summary>
        public Boolean esCodigoCapituloNivelActualMaximal(Capitulo capitulo, string sCodigo)
        {
			return getPresupuestoController().esCodigoCapituloNivelActualMaximal(capitulo, sCodigo);
        }
		// Funciones de DESCOMPUESTO
        public Descompuesto createDescompuesto()
        {
			return getPresupuestoController().createDescompuesto();
        }
		
        public Boolean existsParDesco(String sObrCod, String sTPreCod, String sParDesCod)
        {
			return getPresupuestoController().existsParDesco(sObrCod, sTPreCod, sParDesCod);
        }
		
        /// <summary>
        /// This overload puts the integer iParDesCon between sCapCod and sParDesCod. The
        /// four-string overload below omits it, and existsParDesco above omits the chapter code as
        /// well.
        /// </summary>
        public Boolean existsDescomp(String sObrCod, String sTPreCod, String sCapCod, Int32 iParDesCon, String sParDesCod)
        {
			return getPresupuestoController().existsDescomp(sObrCod, sTPreCod, sCapCod, iParDesCon, sParDesCod);
        }
		
        public Boolean existsDescomp(String sObrCod, String sTPreCod, String sCapCod, String sParDesCod)
        {
			return getPresupuestoController().existsDescomp(sObrCod, sTPreCod, sCapCod, sParDesCod);
        }
		
        /// <summary>
        /// The four readDescompuesto overloads are chosen by argument count. The three-string form
        /// takes obra, sTPreCod and sParDesCod. The five-argument form adds sCapCod and iParDesCon,
        /// and the four-string form adds sCapCod only. For example, readDescompuesto("A","B","C")
        /// binds here, while readDescompuesto("A","B") binds to the two-code overload.
        /// </summary>
        public Descompuesto readDescompuesto(String sObrCod, String sTPreCod, String sParDesCod)
        {
			return getPresupuestoController().readDescompuesto(sObrCod, sTPreCod, sParDesCod);
        }
		
        public Descompuesto readDescompuesto(String sObrCod, String sTPreCod, String sCapCod, Int32 iParDesCon, String sParDesCod)
        {
			return getPresupuestoController().readDescompuesto(sObrCod, sTPreCod, sCapCod, iParDesCon, sParDesCod);
        }
		
        public Descompuesto readDescompuesto(String sObrCod, String sTPreCod, String sCapCod, String sParDesCod)
        {
			return getPresupuestoController().readDescompuesto(sObrCod, sTPreCod, sCapCod, sParDesCod);
        }
		
        /// <summary>
        /// The two-code overload keys on sMaeUniBDat and sMaeDesCod instead of obra and presupuesto
        /// codes. existsMdescom and getTotalCostoMaestroDescompuesto use the same pair.
        /// </summary>
        public Descompuesto readDescompuesto(String sMaeUniBDat, String sMaeDesCod)
        {
			return getPresupuestoController().readDescompuesto(sMaeUniBDat, sMaeDesCod);
        }
		
        public void updateDescompuesto(Descompuesto descompuesto)
        {
			getPresupuestoController().updateDescompuesto(descompuesto);
        }
		
        public void writeDescompuesto(Descompuesto descompuesto)
        {
			getPresupuestoController().writeDescompuesto(descompuesto);
        }
		
        public void deleteDescompuesto(Descompuesto descompuesto)
        {
			getPresupuestoController().deleteDescompuesto(descompuesto);
        }
		
        /// <summary>
        /// Follows the same pass-through pattern as lockCapitulo, returning the controller's
        /// LockingResult unchanged.
        /// </summary>
        public VelvoRia.Utils.Enums.LockingResult lockDescompuesto(Descompuesto descompuesto, Boolean bUpdate)
        {
			return getPresupuestoController().lockDescompuesto(descompuesto, bUpdate);
        }
		
        public BusinessContainer<Descompuesto> readDescompuestosDeCapitulo(String sObrCod, String sTpreCod, String sCapCod)
        {
			return getPresupuestoController().readDescompuestosDeCapitulo(sObrCod, sTpreCod, sCapCod);
        }
		
        public BusinessContainer<Descompuesto> readDescompuestosDeCapituloPagination(String sObrCod, String sTPreCod, String sCapCod, String searchText
				, int begin, int end
				)
        {
			return getPresupuestoController().readDescompuestosDeCapituloPagination(sObrCod, sTPreCod, sCapCod, searchText
				, begin, end				);
        }
		
        /// <summary>
        /// Like countCapitulo, this reads the full readDescompuestosDeCapitulo container and
        /// returns its Count, so its cost grows with the number of rows read.
        /// </summary>
        public int countDescompuesto(String sObrCod, String sTPreCod, String sCapCod)
        {
			return getPresupuestoController().readDescompuestosDeCapitulo(sObrCod, sTPreCod, sCapCod).Count;
        }
		
        public BusinessContainer<Descompuesto> readDescompuestosDeDescompuesto(String sObrCod, String sTPreCod, String sParDesCod)
        {
			return getPresupuestoController().readDescompuestosDeDescompuesto(sObrCod, sTPreCod, sParDesCod);
        }
		
        /// <summary>
        /// This overload takes a Descompuesto object instead of its three codes and calls the
        /// controller's matching overload.
        /// </summary>
        public BusinessContainer<Descompuesto> readDescompuestosDeDescompuesto(Descompuesto descomp)
        {
			return getPresupuestoController().readDescompuestosDeDescompuesto(descomp);
        }
		
        public BusinessContainer<Descompuesto> readDescompuestos(String sObrCod, String sTpreCod)
        {
			return getPresupuestoController().readDescompuestos(sObrCod, sTpreCod);
        }
		
        /// <summary>
        /// Returns the persistence-layer PardescoDataBase type directly, so callers of this facade
        /// depend on VelvoRia.Persistence types here.
        /// </summary>
        public VelvoRia.Persistence.PresupuestosObra.Presupuestos.PardescoDataBase readParDesco(String sObrCod, String sTPreCod, String sParDesCod)
        {
			return getPresupuestoController().readParDesco(sObrCod, sTPreCod, sParDesCod);
        }
		
        /// <summary>
        /// dValue and the three digit arguments are forwarded unchanged. The method is void, so any
        /// recomputed costs are visible only through later reads.
        /// </summary>
        public void updateCostoRealDescompuestos(String sObrCod, String sTPreCod, String sParDesCod, Decimal dValue, int iDigsTotCosto, int iDigsCant, int iDigsPCosto)
        {
			getPresupuestoController().updateCostoRealDescompuestos(sObrCod, sTPreCod, sParDesCod, dValue, iDigsTotCosto, iDigsCant, iDigsPCosto);
        }
		
        public BusinessContainer<Descompuesto> readDescompuestosByFilter(String sObra, String sPresupuesto, String sParDesCod, String sDescripcion, String sUnidadMedida, int rows)
        {
			return getPresupuestoController().readDescompuestosByFilter(sObra, sPresupuesto, sParDesCod, sDescripcion, sUnidadMedida, rows);
        }
		
		/// <summary>
		/// Overloads are told apart by string count. countDescompuestosByFilter("O","P","x") treats
		/// "x" as the search text. With four strings, the third is sCapitulo and the fourth is the
		/// search. The paginated reads below follow the same rule.
		/// </summary>
		public int countDescompuestosByFilter(string sObra, string sPresupuesto, string search)
        {
			return getPresupuestoController().countDescompuestosByFilter(sObra, sPresupuesto, search);
        }
		
		public int countDescompuestosByFilter(string sObra, string sPresupuesto, string sCapitulo, string search)
        {
			return getPresupuestoController().countDescompuestosByFilter(sObra, sPresupuesto, sCapitulo, search);
        }
		
		public BusinessContainer<Descompuesto> readDescompuestosByFilterAndPagination(string sObra, string sPresupuesto, string search
				, int begin, int end
				)
        {
			return getPresupuestoController().readDescompuestosByFilterAndPagination(sObra, sPresupuesto, search
				, begin, end				);
        }
		
        public BusinessContainer<Descompuesto> readDescompuestosByFilterAndPagination(string sObra, string sPresupuesto, string sCapitulo, string search
				, int begin, int end
				)
        {
			return getPresupuestoController().readDescompuestosByFilterAndPagination(sObra, sPresupuesto, sCapitulo, search
				, begin, end				);
        }

        /// <summary>
        /// Calls the controller's readUnitariosDeDescompuesto, the same call
        /// readUnitariosDeDescompuesto below makes. Both facade methods therefore give the same
        /// data for the same three codes.
        /// </summary>
        public BusinessContainer<Unitario> getUnitariosDeDescompuesto(string sObrCod, string sTPreCod, string sParDesCod)
        {
            return getPresupuestoController().readUnitariosDeDescompuesto(sObrCod, sTPreCod, sParDesCod);
        }
        /// <summary>
        /// Passes the NodoPresupuesto and the DescompuestoPrecios object to the controller; the
        /// facade changes neither.
        /// </summary>
        public void copiarMaestro2ParticularDescompuesto(NodoPresupuesto objNodo, VelvoRia.Core.PresupuestosObra.Precios.DescompuestoPrecios descompuesto)
        {
			getPresupuestoController().copiarMaestro2ParticularDescompuesto(objNodo, descompuesto);
        }
		
        /// <summary>
        /// getTotalCostoDescompuesto and the later getTotalCosto(String, String, String, int, int,
        /// int) take identical parameter lists but call different controller methods.
        /// </summary>
        public Decimal getTotalCostoDescompuesto(String sObrCod, String sTPreCod, String sParDesCod, int iDigsTotCosto, int iDigsCant, int iDigsPCosto)
        {
			return getPresupuestoController().getTotalCostoDescompuesto(sObrCod, sTPreCod, sParDesCod, iDigsTotCosto, iDigsCant, iDigsPCosto);
        }
		
        public Decimal getTotalVentaDescompuesto(String sObrCod, String sTPreCod, String sParDesCod, int iDigsTotVenta, int iDigsCant, int iDigsPVenta)
        {
			return getPresupuestoController().getTotalVentaDescompuesto(sObrCod, sTPreCod, sParDesCod, iDigsTotVenta, iDigsCant, iDigsPVenta);
        }
		
        public Decimal getTotalCostoMaestroDescompuesto(string sMaeUniBDat, string sMaeDesCod, int iDigsTotCosto, int iDigsCant, int iDigsPCosto)
        {
			return getPresupuestoController().getTotalCostoMaestroDescompuesto(sMaeUniBDat, sMaeDesCod, iDigsTotCosto, iDigsCant, iDigsPCosto);
        }
		
        public decimal ajustarRendimientosDescompuesto(Descompuesto descomp, int iDigsCant)
        {
			return getPresupuestoController().ajustarRendimientosDescompuesto(descomp, iDigsCant);
        }
		
        /// <summary>
        /// Returns a long, which matches the long line-number argument that copiarDescompuesto and
        /// copiarSubDescompuesto take. The overload below reads the maximum from obra, sTPreCod and
        /// sCapCod instead of a Descompuesto.
        /// </summary>
        public long getMaxNroLineaDescompuesto(Descompuesto descomp)
        {
			return getPresupuestoController().getMaxNroLineaDescompuesto(descomp);
        }
		
        public long getMaxNroLineaDescompuesto(string sObrCod, string sTPreCod, string sCapCod)
        {
			return getPresupuestoController().getMaxNroLineaDescompuesto(sObrCod, sTPreCod, sCapCod);
        }
		
        public void actualizarDescripcionGxDescompuesto(String sObra, String sPresupuesto, String sDescompuesto, String sDesc)
        {
			getPresupuestoController().actualizarDescripcionGxDescompuesto(sObra, sPresupuesto, sDescompuesto, sDesc);
        }
		
        public Decimal getTotalCosto(Descompuesto objDescomp, int iDigsTotCosto, int iDigsCant, int iDigsPCosto)
        {
			return getPresupuestoController().getTotalCosto(objDescomp, iDigsTotCosto, iDigsCant, iDigsPCosto);
        }
		
        public Decimal getTotalCosto(String sObrCod, String sTPreCod, String sParDesCod, int iDigsTotCosto, int iDigsCant, int iDigsPCosto)
        {
			return getPresupuestoController().getTotalCosto(sObrCod, sTPreCod, sParDesCod, iDigsTotCosto, iDigsCant, iDigsPCosto);
        }
		
        /// <summary>
        /// The copiarDescompuesto overloads are chosen by the type of the first argument:
        /// Descompuesto or DescompuestoPrecios. Only this Descompuesto form takes the trailing
        /// copiaLinea flag.
        /// </summary>
        public void copiarDescompuesto(Descompuesto descompuesto, String sObrCod, String sTPreCod, String sCapCod, long nroLineaDst, int iDigsCant, int iDigsPCosto, int iDigsPVenta, string sNuevoCodigo, bool copiaLinea)
        {
			getPresupuestoController().copiarDescompuesto(descompuesto, sObrCod, sTPreCod, sCapCod, nroLineaDst, iDigsCant, iDigsPCosto, iDigsPVenta, sNuevoCodigo, copiaLinea);
        }
		
        /// <summary>
        /// Takes sParDesCoP where copiarDescompuesto takes sCapCod. The copy is placed under
        /// another Descompuesto code rather than under a chapter code.
        /// </summary>
        public void copiarSubDescompuesto(Descompuesto descompuesto, String sObrCod, String sTPreCod, String sParDesCoP, long nroLinea, int iDigsCant, int iDigsPCosto, int iDigsPVenta, string sNuevoCodigo)
        {
			getPresupuestoController().copiarSubDescompuesto(descompuesto, sObrCod, sTPreCod, sParDesCoP, nroLinea, iDigsCant, iDigsPCosto, iDigsPVenta, sNuevoCodigo);
        }
		
        public void copiarDescompuesto(VelvoRia.Core.PresupuestosObra.Precios.DescompuestoPrecios descompuesto, String sObrCod, String sTPreCod, String sCapCod, long nroLinea, int iDigsCant, int iDigsPCosto, int iDigsPVenta, string sNuevoCodigo)
        {
			getPresupuestoController().copiarDescompuesto(descompuesto, sObrCod, sTPreCod, sCapCod, nroLinea, iDigsCant, iDigsPCosto, iDigsPVenta, sNuevoCodigo);
        }
		
        public void copiarSubDescompuesto(VelvoRia.Core.PresupuestosObra.Precios.DescompuestoPrecios descompuesto, String sObrCod, String sTPreCod, String sParDesCoP, long nroLinea, int iDigsCant, int iDigsPCosto, int iDigsPVenta, string sNuevoCodigo)
        {
			getPresupuestoController().copiarSubDescompuesto(descompuesto, sObrCod, sTPreCod, sParDesCoP, nroLinea, iDigsCant, iDigsPCosto, iDigsPVenta, sNuevoCodigo);
        }
		// Funciones de UNITARIO
        public Unitario createUnitario()
        {
			// Any initial values of the new Unitario come from the controller; the facade adds
			// none.
			return getPresupuestoController().createUnitario();
        }
		
        public Boolean existsParunit(String sObrCod, String sTPreCod, String sParUniCod)
        {
			return getPresupuestoController().existsParunit(sObrCod, sTPreCod, sParUniCod);
        }
		
        /// <summary>
        /// The three-code readUnitario uses obra, sTPreCod and sParUniCod. The two-code overload
        /// further down uses sMaeUniBDat and sMaeUniCod, so argument count selects which set of
        /// keys is read.
        /// </summary>
        public Unitario readUnitario(String sObrCod, String sTPreCod, String sParUniCod)
        {
			return getPresupuestoController().readUnitario(sObrCod, sTPreCod, sParUniCod);
        }
		
        public void updateUnitario(Unitario unitario)
        {
			getPresupuestoController().updateUnitario(unitario);
        }
		
        public void writeUnitario(Unitario unitario)
        {
			getPresupuestoController().writeUnitario(unitario);
        }
		
        public void deleteUnitario(Unitario unitario)
        {
			getPresupuestoController().deleteUnitario(unitario);
        }
		
        public VelvoRia.Utils.Enums.LockingResult lockUnitario(Unitario unitario, Boolean bUpdate)
        {
			return getPresupuestoController().lockUnitario(unitario, bUpdate);
        }
		
        /// <summary>
        /// Takes four codes, with sParDesCod before sParUniCod, and returns only a Boolean.
        /// </summary>
        public Boolean existsParDesc3(String sObrCod, String sTPreCod, String sParDesCod, String sParUniCod)
        {
			return getPresupuestoController().existsParDesc3(sObrCod, sTPreCod, sParDesCod, sParUniCod);
        }
		
        public BusinessContainer<Unitario> readUnitariosDeDescompuesto(String sObrCod, String sTpreCod, String sParDesCod)
        {
			return getPresupuestoController().readUnitariosDeDescompuesto(sObrCod, sTpreCod, sParDesCod);
        }
		
        public BusinessContainer<Unitario> readUnitariosByFilter(String sObrCod, String sTPreCod, String sParUniCod, String sParUniDes, String sParUniTip, int rows)
        {
			return getPresupuestoController().readUnitariosByFilter(sObrCod, sTPreCod, sParUniCod, sParUniDes, sParUniTip, rows);
        }
		
		public int countUnitariosByFilter(string sObra, string sPresupuesto, string search)
        {
			return getPresupuestoController().countUnitariosByFilter(sObra, sPresupuesto, search);
        }
		
		public BusinessContainer<Unitario> readUnitariosByFilterAndPagination(string sObra, string sPresupuesto, string search
				, int begin, int end
				)
        {
			return getPresupuestoController().readUnitariosByFilterAndPagination(sObra, sPresupuesto, search
				, begin, end				);
        }
		
        /// <summary>
        /// Unlike updateCostoRealDescompuestos, no dValue is passed. Only the Unitario code and the
        /// three digit arguments go to the controller.
        /// </summary>
        public void updateCostoRealDescompuestosRefUnitario(string sObrCod, string sTPreCod, string sParUniCod, int iDigsTotCosto, int iDigsCant, int iDigsPCosto)
        {
			getPresupuestoController().updateCostoRealDescompuestosRefUnitario(sObrCod, sTPreCod, sParUniCod, iDigsTotCosto, iDigsCant, iDigsPCosto);
        }
		
        public Boolean existsMdescom(String sMaeUniBDat, String sMaeDesCod)
        {
			return getPresupuestoController().existsMdescom(sMaeUniBDat, sMaeDesCod);
        }
		
        /// <summary>
        /// writeMdescom takes a Descompuesto and writeMunitari takes a Unitario. Both are
        /// pass-through writes keyed by the data each object carries.
        /// </summary>
        public void writeMdescom(Descompuesto descompuesto)
        {
			getPresupuestoController().writeMdescom(descompuesto);
        }
		
        public Boolean existsMunitari(String sMaeUniBDat, String sMaeUniCod)
        {
			return getPresupuestoController().existsMunitari(sMaeUniBDat, sMaeUniCod);
        }
		
        public Unitario readUnitario(String sMaeUniBDat, String sMaeUniCod)
        {
			return getPresupuestoController().readUnitario(sMaeUniBDat, sMaeUniCod);
        }
		
        public void writeMunitari(Unitario unitario)
        {
			getPresupuestoController().writeMunitari(unitario);
        }
		
        public void copiarUnitario(Unitario unitario, String sObrCod, String sTPreCod, String sParDesCod, int iDigsCant, int iDigsPCosto, int iDigsPVenta, string sNuevoCodigo)
        {
			getPresupuestoController().copiarUnitario(unitario, sObrCod, sTPreCod, sParDesCod, iDigsCant, iDigsPCosto, iDigsPVenta, sNuevoCodigo);
        }
		
        /// <summary>
        /// This overload is selected when a UnitarioPrecios is passed rather than a Unitario. The
        /// other arguments keep the same order.
        /// </summary>
        public void copiarUnitario(VelvoRia.Core.PresupuestosObra.Precios.UnitarioPrecios unitario, String sObrCod, String sTPreCod, String sParDesCod, int iDigsCant, int iDigsPCosto, int iDigsPVenta, string sNuevoCodigo)
        {
			getPresupuestoController().copiarUnitario(unitario, sObrCod, sTPreCod, sParDesCod, iDigsCant, iDigsPCosto, iDigsPVenta, sNuevoCodigo);
        }
		
        public void copiarMaestro2ParticularUnitario(NodoPresupuesto objNodo, VelvoRia.Core.PresupuestosObra.Precios.UnitarioPrecios unitario)
        {
			getPresupuestoController().copiarMaestro2ParticularUnitario(objNodo, unitario);
        }
		
        /// <summary>
        /// Takes only the Unitario; any keys the controller needs must come from that object.
        /// </summary>
        public void copiarUnitario2MaestroUnitario(Unitario unitario)
        {
			getPresupuestoController().copiarUnitario2MaestroUnitario(unitario);
        }
		
        public void actualizarDescripcionGxUnitario(String sObra, String sPresupuesto, String sUnitario, String sDesc)
        {
			getPresupuestoController().actualizarDescripcionGxUnitario(sObra, sPresupuesto, sUnitario, sDesc);
        }
		// Funciones de PRESUPUESTO_FINAL
        public PresupuestoFinal createPresupuestoFinal()
        {
			// The facade adds nothing to the new PresupuestoFinal; any initial values come from
			// the controller.
			return getPresupuestoController().createPresupuestoFinal();
        }
		
        /// <summary>
        /// The overloads with finLNum address one numbered line. The two-code overloads of exists,
        /// read and delete address the pair obrCod and tPreCod without a line number.
        /// </summary>
        public Boolean existsPresupuestoFinal(String obrCod, String tPreCod, int finLNum)
        {
			return getPresupuestoController().existsPresupuestoFinal(obrCod, tPreCod, finLNum);
        }
		
        public Boolean existsPresupuestoFinal(String obrCod, String tPreCod)
        {
			return getPresupuestoController().existsPresupuestoFinal(obrCod, tPreCod);
        }
		
        public PresupuestoFinal readPresupuestoFinal(String obrCod, String tPreCod, int finLNum)
        {
			return getPresupuestoController().readPresupuestoFinal(obrCod, tPreCod, finLNum);
        }
		
        public PresupuestoFinal readPresupuestoFinal(String obrCod, String tPreCod)
        {
			return getPresupuestoController().readPresupuestoFinal(obrCod, tPreCod);
        }
		
        public void updatePresupuestoFinal(PresupuestoFinal presupuestoFinal)
        {
			getPresupuestoController().updatePresupuestoFinal(presupuestoFinal);
        }
		
        public void writePresupuestoFinal(PresupuestoFinal presupuestoFinal)
        {
			getPresupuestoController().writePresupuestoFinal(presupuestoFinal);
        }
		
        public void deletePresupuestoFinal(String obrCod, String tPreCod, int finLNum)
        {
			getPresupuestoController().deletePresupuestoFinal(obrCod, tPreCod, finLNum);
        }
		
        public void deletePresupuestoFinal(String obrCod, String tPreCod)
        {
			getPresupuestoController().deletePresupuestoFinal(obrCod, tPreCod);
        }
		
        /// <summary>
        /// This third delete overload passes the PresupuestoFinal object itself instead of its
        /// codes.
        /// </summary>
        public void deletePresupuestoFinal(PresupuestoFinal presupuestoFinal)
        {
			getPresupuestoController().deletePresupuestoFinal(presupuestoFinal);
        }
		
        public VelvoRia.Utils.Enums.LockingResult lockPresupuestoFinal(PresupuestoFinal presupuestoFinal, Boolean bUpdate)
        {
			return getPresupuestoController().lockPresupuestoFinal(presupuestoFinal, bUpdate);
        }
		
        /// <summary>
        /// Overload resolution matters here. readPresupuestoFinal("X", 10) binds to this method and
        /// returns a container of up to the requested rows. readPresupuestoFinal("X", "Y") binds to
        /// the two-code overload and returns a single PresupuestoFinal.
        /// </summary>
        public BusinessContainer<PresupuestoFinal> readPresupuestoFinal(String searchText, int rows)
        {
			return getPresupuestoController().readPresupuestoFinal(searchText, rows);
        }
		
        /// <summary>
        /// Returns the controller's jagged array as is; no copy is made in this method.
        /// </summary>
        public string[][] getKeysPresupuestoFinal()
        {
			return getPresupuestoController().getKeysPresupuestoFinal();
        }
		
        public BusinessContainer<PresupuestoFinal> readPresupuestoFinalDePresupuesto(String sObrCod, String sTPreCod)
        {
			return getPresupuestoController().readPresupuestoFinalDePresupuesto(sObrCod, sTPreCod);
        }
		
        /// <summary>
        /// Writes the whole container in one controller call. It is the write side of
        /// readPresupuestoFinalDePresupuesto above.
        /// </summary>
        public void writePresupuestoFinalDePresupuesto(BusinessContainer<PresupuestoFinal> objContainer)
        {
			getPresupuestoController().writePresupuestoFinalDePresupuesto(objContainer);
        }
        #endregion PresupuestoController

		/// <summary>
		/// Reuses one InformeObraCPCAController per facade by caching it in controllersInstances
		/// under the key "InformeObraCPCAController". The same key string is used for the lookup,
		/// the cast read and the Add, so changing one of them without the others would create a new
		/// controller on every call. The stored object is cast back on return. If another object
		/// were stored under that key, the cast would throw InvalidCastException.
		/// </summary>
		public VelvoRia.Core.PresupuestosObra.Informes.InformeObraCPCAController getInformeObraCPCAController()
		{
			if (controllersInstances.Contains("InformeObraCPCAController"))
			{
				return (VelvoRia.Core.PresupuestosObra.Informes.InformeObraCPCAController)controllersInstances["InformeObraCPCAController"];
			}
			// The new controller gets the facade's own dataBaseAccess and commonAttributes, so it
			// shares them with the other controllers built here.
			VelvoRia.Core.PresupuestosObra.Informes.InformeObraCPCAController temp=new VelvoRia.Core.PresupuestosObra.Informes.InformeObraCPCAController(dataBaseAccess, commonAttributes);
			controllersInstances.Add("InformeObraCPCAController", temp);
			return temp;
		}

        /*infome CPCA*/
        public BusinessContainer<Informes.NodoInformeCPCAObra> readInformeProduccion(BusinessContainer<Obras.ObraOrathor> obras, DateTime fecha)
        {
            // Takes a container of ObraOrathor and one date; both reach the controller unchanged.
            return getInformeObraCPCAController().readInformeProduccion(obras, fecha);
        }
        /// <summary>
        /// readInformeHoja1 and readInformeHoja2 take the same obra and date range but call
        /// separate controller methods. The fechaFrom and fechaTo order is not checked here.
        /// </summary>
        public BusinessContainer<Informes.NodoProdCertifCobro> readInformeHoja1(Obras.ObraOrathor obra, DateTime fechaFrom, DateTime fechaTo)
        {
            return getInformeObraCPCAController().readInformeHoja1(obra, fechaFrom, fechaTo);
        }
        public BusinessContainer<Informes.NodoProdCertifCobro> readInformeHoja2(Obras.ObraOrathor obra, DateTime fechaFrom, DateTime fechaTo)
        {
            return getInformeObraCPCAController().readInformeHoja2(obra, fechaFrom, fechaTo);  
        }
        /// <summary>
        /// Identifies the obra by its code string rather than an ObraOrathor object, unlike the
        /// report methods above.
        /// </summary>
        public BusinessContainer<Informes.NodoAlbaranCostes> readAlbaranesCostes(string codObra, DateTime fecha)
        {
            return getInformeObraCPCAController().readAlbaranesCostes(codObra, fecha);  
        }

		/// <summary>
		/// Uses the same lazy cache as getInformeObraCPCAController, keyed by
		/// "SubcontrataDetController". The first call builds the controller from dataBaseAccess and
		/// commonAttributes, and later calls return the stored instance.
		/// </summary>
		public VelvoRia.Core.PresupuestosObra.SubcontrataDetController getSubcontrataDetController()
		{
			if (controllersInstances.Contains("SubcontrataDetController"))
			{
				return (VelvoRia.Core.PresupuestosObra.SubcontrataDetController)controllersInstances["SubcontrataDetController"];
			}
			VelvoRia.Core.PresupuestosObra.SubcontrataDetController temp=new VelvoRia.Core.PresupuestosObra.SubcontrataDetController(dataBaseAccess, commonAttributes);
			controllersInstances.Add("SubcontrataDetController", temp);
			return temp;
		}

    }
}
