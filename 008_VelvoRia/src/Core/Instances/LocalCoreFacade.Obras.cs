/*
 * Exposes the project (obra), budget-node and production-measurement operations of the core facade
 * by forwarding each call to a controller and handing back its result unchanged. Budget-node calls
 * go through getNodoPresupuestoController. Every ObraOrathor, ObraBCtl and DocumentoObra call goes
 * through getObraController. Each of those two getters looks up a string key in the shared
 * controllersInstances collection and, on a miss, builds the controller from this facade's
 * dataBaseAccess and commonAttributes and stores it, so later calls reuse the stored instance.
 * Measurement-node calls go through getNodoMedicionProduccionController. Because the class derives
 * from MarshalByRefObject, callers in another application domain reach these methods through a
 * proxy; no method here checks arguments or catches exceptions, so nulls and failures surface from
 * the controllers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using NGenerics.DataStructures.General;
using VelvoRia.Persistence.Access;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.PresupuestosObra;
using VelvoRia.Core.PresupuestosObra.Mediciones;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.PresupuestosObra.Obras;


namespace VelvoRia.Core.Instances
{
    internal partial class LocalCoreFacade : MarshalByRefObject, ICore, IDisposable
    {
        #region Methods I - External access
                
        
        #region 1. NodoMedicionProduccion
        
        /// <summary>
        /// The measurement-node members resolve the controller again on every call instead of
        /// keeping a reference, and return whatever the controller returns without any conversion.
        /// </summary>
        public NodoMedicionProduccion createNodoMedicionProduccion()
        {
            
            return this.getNodoMedicionProduccionController().createNodoMedicionProduccion();
                      
        }

        /// <summary>
        /// updateNodoMedicionProduccion and writeNodoMedicionProduccion are separate entry points
        /// that map one-to-one onto the controller methods of the same names; nothing added at this
        /// level tells them apart.
        /// </summary>
        public void updateNodoMedicionProduccion(NodoMedicionProduccion nodoMedicionProduccion)
        {
            
            this.getNodoMedicionProduccionController().updateNodoMedicionProduccion(nodoMedicionProduccion);
            
        }
                
        public void writeNodoMedicionProduccion(NodoMedicionProduccion nodoMedicionProduccion)
        {
            
            this.getNodoMedicionProduccionController().writeNodoMedicionProduccion(nodoMedicionProduccion);
            
        }

        /// <summary>
        /// Deletion is forwarded with the node as given; no existence check or lock is taken here
        /// first, so a caller that needs one must call existsNodoMedicionProduccion or
        /// lockNodoMedicionProduccion itself.
        /// </summary>
        public void deleteNodoMedicionProduccion(NodoMedicionProduccion nodoMedicionProduccion)
        {
            
            

            this.getNodoMedicionProduccionController().deleteNodoMedicionProduccion(nodoMedicionProduccion);

        }

        public bool existsNodoMedicionProduccion(NodoMedicionProduccion nodoMedicionProduccion)
        {

            

            return this.getNodoMedicionProduccionController().existsNodoMedicionProduccion(nodoMedicionProduccion);

        }

        /// <summary>
        /// The bUpdate flag is passed through untouched, and the LockingResult comes straight from
        /// the controller.
        /// </summary>
        public LockingResult lockNodoMedicionProduccion(NodoMedicionProduccion nodoMedicionProduccion, bool bUpdate)
        {

            

            return this.getNodoMedicionProduccionController().lockNodoMedicionProduccion(nodoMedicionProduccion, bUpdate);

        }

        /// <summary>
        /// The process* read returns a BusinessReadResult wrapper, while the read* overloads return
        /// a BusinessContainer; the two shapes are produced by the controller, not converted here.
        /// </summary>
        public BusinessReadResult<NodoMedicionProduccion> processReadNodosMedicionesProduccion(string projectId, DateTime date)
        {

            return this.getNodoMedicionProduccionController().processReadNodosMedicionesProduccion(projectId,date);
        }

        /// <summary>
        /// Overload keyed by project, budget and date; the DateTime reaches the controller exactly
        /// as received, including any time-of-day part.
        /// </summary>
        public BusinessContainer<NodoMedicionProduccion> readNodosMedicionesProduccion(string sObra, string sPresupuesto, DateTime fecha)
        {

            return this.getNodoMedicionProduccionController().readNodosMedicionesProduccion(sObra,sPresupuesto, fecha);
        }

        /// <summary>
        /// All six arguments are forwarded positionally in the declared order; five are strings, so
        /// swapping two of them still compiles and only shows up in the controller's results.
        /// </summary>
        public BusinessReadResult<NodoMedicionProduccion> processReadNodosMedicionesProduccionHijos(string tipoNodo, string obra,
                                    string capitulo, string descompuesto, string tipoDescompuesto, DateTime ultimaMedicionProduccion)
        {
            return this.getNodoMedicionProduccionController().processReadNodosMedicionesProduccionHijos(tipoNodo,
                                        obra, capitulo, descompuesto, tipoDescompuesto, ultimaMedicionProduccion);
        }

        /// <summary>
        /// Overload keyed by an existing measurement node rather than by codes, for reading the
        /// entries related to that node.
        /// </summary>
        public BusinessContainer<NodoMedicionProduccion> readNodosMedicionesProduccion(NodoMedicionProduccion nodoMedicionProduccion)
        {
            return this.getNodoMedicionProduccionController().readNodosMedicionesProduccion(nodoMedicionProduccion);
        }

        #endregion NodoMedicionProduccion


        #region 2. NodoPresupuesto

        /// <summary>
        /// Lazily creates and caches the budget-node controller. First call: the key is absent, so
        /// a new controller built from dataBaseAccess and commonAttributes is added under
        /// "NodoPresupuestoController" and returned; any later call on this facade finds the key
        /// and returns that same object.
        /// </summary>
        public NodoPresupuestoController getNodoPresupuestoController()
        {
            // The same literal key is used by Contains, the indexer and Add; changing it in only
            // one place would make every call build a new controller or fail the lookup.
            if(controllersInstances.Contains("NodoPresupuestoController"))
            {
                // The collection hands back the stored entry as a general object, hence the cast;
                // it succeeds because only a NodoPresupuestoController is ever stored under this
                // key in this method.
                return (NodoPresupuestoController)
                    controllersInstances["NodoPresupuestoController"];
            }else{
                NodoPresupuestoController nodoPresupuestoController;
                // The controller receives the current values of dataBaseAccess and
                // commonAttributes at construction; assigning the facade fields afterwards does
                // not change the references already passed to a cached controller.
                nodoPresupuestoController=new NodoPresupuestoController(this.dataBaseAccess,this.commonAttributes);
                // Storing before returning is what makes the next call take the cached branch
                // instead of building a second controller.
                controllersInstances.Add("NodoPresupuestoController",nodoPresupuestoController);
                return nodoPresupuestoController;
            }
        }

        /// <summary>
        /// Parameterless overload; the typed overload below passes a TipoNodoPres so the controller
        /// can create a node of a specific kind.
        /// </summary>
        public NodoPresupuesto createNodoPresupuesto()
        {

            return this.getNodoPresupuestoController().createNodoPresupuesto();

        }

        public NodoPresupuesto createNodoPresupuesto(TipoNodoPres eTipoNodo)
        {
            
            return this.getNodoPresupuestoController().createNodoPresupuesto(eTipoNodo);

        }

        public BusinessReadResult<NodoPresupuesto> processReadAvanceProyectoRaiz(string projectId)
        {
            return this.getNodoPresupuestoController().processReadAvanceProyectoRaiz(projectId);
        }

        /// <summary>
        /// Three root-creation overloads: by project code and budget type code, by database
        /// identifier alone, or by all three plus the presupuesto flag, each reaching the matching
        /// controller overload.
        /// </summary>
        public NodoPresupuesto createNodoPresupuestoRaiz(string sCodigoObra, string sCodTipoPres)
        {
            
            return this.getNodoPresupuestoController().createNodoPresupuestoRaiz(sCodigoObra, sCodTipoPres);

        }

        public NodoPresupuesto createNodoPresupuestoRaiz(string sIdBaseDatos)
        {

            return this.getNodoPresupuestoController().createNodoPresupuestoRaiz(sIdBaseDatos);

        }

        public NodoPresupuesto createNodoPresupuestoRaiz(string sCodigoObra, string sCodTipoPres, string sIdBaseDatos, bool presupuesto)
        {

            return this.getNodoPresupuestoController().createNodoPresupuestoRaiz(sCodigoObra, sCodTipoPres, sIdBaseDatos, presupuesto);

        }

        /// <summary>
        /// Returns the controller's answer as is; this facade keeps no cache of nodes, so each call
        /// is a fresh check by the controller.
        /// </summary>
        public bool existsNodoPresupuesto(NodoPresupuesto nodoPresupuesto)
        {

            return this.getNodoPresupuestoController().existsNodoPresupuesto(nodoPresupuesto);

        }

        public void updateNodoPresupuesto(NodoPresupuesto nodoPresupuesto)
        {
            
            this.getNodoPresupuestoController().updateNodoPresupuesto(nodoPresupuesto);
            
        }
                
        /// <summary>
        /// writeNodoPresupuesto returns nothing, whereas writeNodoPresupuestoBCtl below returns a
        /// NodoPresupuesto from the controller; callers that need the resulting node must use the
        /// latter.
        /// </summary>
        public void writeNodoPresupuesto(NodoPresupuesto nodoPresupuesto)
        {
            
            this.getNodoPresupuestoController().writeNodoPresupuesto(nodoPresupuesto);
            
        }

        public NodoPresupuesto writeNodoPresupuestoBCtl(NodoPresupuesto nodoPresupuesto)
        {

            return this.getNodoPresupuestoController().writeNodoPresupuestoBCtl(nodoPresupuesto);

        }


        /// <summary>
        /// Forwarded without a prior exists or lock call; any such precondition is enforced, if at
        /// all, by the controller.
        /// </summary>
        public void deleteNodoPresupuesto(NodoPresupuesto nodoPresupuesto)
        {
            
            

            this.getNodoPresupuestoController().deleteNodoPresupuesto(nodoPresupuesto);

        }

        public LockingResult lockNodoPresupuesto(NodoPresupuesto nodoPresupuesto, bool bUpdate)
        {

            

            return this.getNodoPresupuestoController().lockNodoPresupuesto(nodoPresupuesto, bUpdate);

        }

        /// <summary>
        /// Reads root nodes by project and estimate identifiers and returns the controller's
        /// BusinessReadResult; compare readNodosPresupuesto, which returns a plain container.
        /// </summary>
        public BusinessReadResult<NodoPresupuesto> processReadNodosPresupuestoRaiz(string projectId, string estimateId)
        {

            return this.getNodoPresupuestoController().processReadNodosPresupuestoRaiz(projectId, estimateId);

        }

        public BusinessContainer<NodoPresupuesto> readNodosPresupuesto(string sCodigoObra, string sCodTipoPres)
        {
            
            return this.getNodoPresupuestoController().readNodosPresupuesto(sCodigoObra,sCodTipoPres);
            
         }

        /// <summary>
        /// The process* and read* forms keyed by database identifier reach different controller
        /// methods and return different wrapper types; the facade does no mapping between them.
        /// </summary>
        public BusinessReadResult<NodoPresupuesto> processReadNodosPresupuesto(string sIdBaseDatos)
        {

            return this.getNodoPresupuestoController().processReadNodosPresupuesto(sIdBaseDatos);

        }

        public BusinessContainer<NodoPresupuesto> readNodosPresupuesto(string sIdBaseDatos)
        {
            
            return this.getNodoPresupuestoController().readNodosPresupuesto(sIdBaseDatos);

        }

        /// <summary>
        /// Reads the nodes under a given parent node; the parent object is passed by reference, so
        /// any change the controller makes to it is visible to the caller.
        /// </summary>
        public BusinessContainer<NodoPresupuesto> readNodosPresupuesto(NodoPresupuesto objPadre)
        {
            return getNodoPresupuestoController().readNodosPresupuesto(objPadre);

        }

        /// <summary>
        /// Same six-string positional signature as the read overload below; both forward arguments
        /// in identical order, differing only in the controller method and return type.
        /// </summary>
        public BusinessReadResult<NodoPresupuesto> processReadNodosPresupuesto(string tipoNodo, string obra,
            string presupuesto, string capitulo, string descompuesto, string tipoDescompuesto)
        {
            return getNodoPresupuestoController().processReadNodosPresupuesto(tipoNodo,
                obra, presupuesto, capitulo, descompuesto, tipoDescompuesto);
        }

        public BusinessContainer<NodoPresupuesto> readNodosPresupuesto(string tipoNodo, string obra,
            string presupuesto, string capitulo, string descompuesto, string tipoDescompuesto)
        {
            
            return this.getNodoPresupuestoController().readNodosPresupuesto(tipoNodo, obra,
                presupuesto, capitulo, descompuesto, tipoDescompuesto);

        }

        /// <summary>
        /// SetPrecioManoAlzada and QuitarPrecioManoAlzada form a pair on the same node; the removal
        /// returns a decimal computed by the controller, passed back unchanged.
        /// </summary>
        public void SetPrecioManoAlzada(NodoPresupuesto objNodo, decimal dValue)
        {

            getNodoPresupuestoController().SetPrecioManoAlzada(objNodo, dValue);
            
        }

        public decimal QuitarPrecioManoAlzada(NodoPresupuesto objNodo)
        {

            return getNodoPresupuestoController().QuitarPrecioManoAlzada(objNodo);

        }

        /// <summary>
        /// The three decimal-count integers, the new code and copiaLinea travel in the same order
        /// to the controller; this method and copiarNodosPresupuestoBCtl differ only in which
        /// controller method they call.
        /// </summary>
        public ResultadoCopia copiarNodosPresupuesto(NodoPresupuesto objNodoPadreDestino, List<NodoPresupuesto> nodosOrigen,
                                                     int iDecimalesCant, int iDecimalesPCosto, int iDecimalesPVenta, string sNuevoCodigo, bool copiaLinea)
        {
            return this.getNodoPresupuestoController().copiarNodosPresupuesto(objNodoPadreDestino, nodosOrigen,
                                                                              iDecimalesCant, iDecimalesPCosto, iDecimalesPVenta, sNuevoCodigo, copiaLinea);
        }

        /// <summary>
        /// Same parameter list as copiarNodosPresupuesto, so switching a caller between the two
        /// needs no argument changes, only a different method name.
        /// </summary>
        public ResultadoCopia copiarNodosPresupuestoBCtl(NodoPresupuesto objNodoPadreDestino, List<NodoPresupuesto> nodosOrigen,
                                                     int iDecimalesCant, int iDecimalesPCosto, int iDecimalesPVenta, string sNuevoCodigo, bool copiaLinea)
        {
            return this.getNodoPresupuestoController().copiarNodosPresupuestoBCtl(objNodoPadreDestino, nodosOrigen,
                                                                              iDecimalesCant, iDecimalesPCosto, iDecimalesPVenta, sNuevoCodigo, copiaLinea);
        }

        /// <summary>
        /// The graph type is written fully qualified here, but it is the same NGenerics
        /// Graph&lt;string&gt; that getGrafoPadresNodoPresupuesto returns, so that method's result
        /// can be passed straight in as g.
        /// </summary>
        public bool formaCiclo(NGenerics.DataStructures.General.Graph<string> g, string sOrigen, string sDestino)
        {

            return getNodoPresupuestoController().formaCiclo(g, sOrigen, sDestino);

        }

        /// <summary>
        /// Builds, in the controller, a string-vertex graph for the given node; the facade returns
        /// it without copying.
        /// </summary>
        public Graph<string> getGrafoPadresNodoPresupuesto(NodoPresupuesto objNodo)
        {

            return getNodoPresupuestoController().getGrafoPadresNodoPresupuesto(objNodo);

        }

        /// <summary>
        /// dPorcentaje, both decimal-place counts and bSubNiveles reach the controller unchanged;
        /// whether sub-levels are adjusted depends solely on that flag as the controller reads it.
        /// </summary>
        public void ajustarPreciosVentaNodoPresupuesto(NodoPresupuesto nodoPresupuesto, decimal dPorcentaje, int nroDecPCosto, int nroDecPVent, bool bSubNiveles)
        {

            getNodoPresupuestoController().ajustarPreciosVentaNodoPresupuesto(nodoPresupuesto, dPorcentaje, nroDecPCosto, nroDecPVent, bSubNiveles);

        }

        /// <summary>
        /// Returns the controller's cost figure for the node; no rounding is applied at this level.
        /// </summary>
        public decimal getPrecioCosto(NodoPresupuesto nodo)
        {

            return this.getNodoPresupuestoController().getPrecioCosto(nodo);

        }

        /// <summary>
        /// Reads nodes from a price-master source selected by node type, price-base code and level
        /// code, all forwarded as given.
        /// </summary>
        public BusinessReadResult<NodoPresupuesto> processReadNodosMaestroPrecios(string tipoNodo, string codBasePrecios, string codNivel)
        {

            return this.getNodoPresupuestoController().processReadNodosMaestroPrecios(tipoNodo, codBasePrecios, codNivel);

        }

        #endregion NodoPresupuesto

        #region 3. ObraOrathor


        /// <summary>
        /// Same lazy-cache pattern as getNodoPresupuestoController, under the key "ObraController".
        /// The ObraOrathor, ObraBCtl and DocumentoObra members below all share the one instance
        /// this returns.
        /// </summary>
        public ObraController getObraController()
        {
            // A miss happens only on the first request for this key in this facade's collection;
            // after the Add below every call takes this branch.
            if (controllersInstances.Contains("ObraController"))
            {
                return (ObraController)
                    controllersInstances["ObraController"];
            }
            else
            {
                ObraController obraController;
                // Built with the same two facade fields as the budget-node controller, so both
                // controllers see the same database access and common attributes objects.
                obraController = new ObraController(this.dataBaseAccess, this.commonAttributes);
                controllersInstances.Add("ObraController", obraController);
                return obraController;
            }
        }

        public ObraOrathor createObraOrathor()
        {

            return this.getObraController().createObraOrathor();

        }

        public bool existsObraOrathor(string codigo)
        {

            return this.getObraController().existsObraOrathor(codigo);

        }

        /// <summary>
        /// Overload by search text and row limit returning a container; the single-code overload
        /// below returns one ObraOrathor instead.
        /// </summary>
        public BusinessContainer<ObraOrathor> readObraOrathor(string searchText, int rows)
        {

            return this.getObraController().readObraOrathor(searchText, rows);

        }

        public ObraOrathor readObraOrathor(string codigo)
        {

            return this.getObraController().readObraOrathor(codigo);

        }

        public void updateObraOrathor(ObraOrathor obra)
        {
            
            this.getObraController().updateObraOrathor(obra);
            
        }
                
        public void writeObraOrathor(ObraOrathor obra)
        {
            
            this.getObraController().writeObraOrathor(obra);
            
        }

        public void deleteObraOrathor(ObraOrathor obra)
        {

            this.getObraController().deleteObraOrathor(obra);

        }

        public LockingResult lockObraOrathor(ObraOrathor obra, bool bUpdate)
        {

            return this.getObraController().lockObraOrathor(obra, bUpdate);

        }

        /// <summary>
        /// Returns a raw jagged string array rather than business objects; row and column layout
        /// are set by the controller.
        /// </summary>
        public string[][] readObrasOrathorByDescAndFiltro(string searchText, int rows, string sEstadoFiltro, string sUsuario)
        {
            
            return this.getObraController().readObrasOrathorByDescAndFiltro(searchText, rows, sEstadoFiltro, sUsuario);

        }

        /// <summary>
        /// The facade name differs from the controller method it calls,
        /// getCodigoMaestroObraOrathor; searches for one name will not find the other.
        /// </summary>
        public string getCodigoMaestroObra(string sObrCod)
        {

            return this.getObraController().getCodigoMaestroObraOrathor(sObrCod);

        }

        /// <summary>
        /// The date is forwarded as given; which projects count as in process for that date is
        /// decided by the controller.
        /// </summary>
        public BusinessContainer<ObraOrathor> readObrasOrathorEnProceso(DateTime fechaIn)
        {

            return this.getObraController().readObrasOrathorEnProceso(fechaIn);

        }

        public BusinessContainer<ObraOrathor> readObrasOrathorByEmpresa(string ObrEmp)
        {

            return this.getObraController().readObrasOrathorByEmpresa(ObrEmp);

        }

        /// <summary>
        /// The Activa read takes a start and end date while the Cerrada and Abierta reads below
        /// take only user and company, matching their controller signatures.
        /// </summary>
        public BusinessContainer<ObraOrathor> readObraOrathorByActiva(string Usuario, string ObrEmp, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {

            return this.getObraController().readObraOrathorByActiva(Usuario, ObrEmp, objDateTimeInicio, objDateTimeFin);

        }

        public BusinessContainer<ObraOrathor> readObraOrathorByCerrada(string Usuario, string ObrEmp)
        {

            return this.getObraController().readObraOrathorByCerrada(Usuario, ObrEmp);

        }

        public BusinessContainer<ObraOrathor> readObraOrathorByAbierta(string Usuario, string ObrEmp)
        {

            return this.getObraController().readObraOrathorByAbierta(Usuario, ObrEmp);

        }

        /// <summary>
        /// Boolean checks keyed by project code; like the reads above they go straight to the
        /// controller with no caching of results.
        /// </summary>
        public bool getObraOrathorIsActiva(string ObrCod, DateTime dInicio, DateTime dFin)
        {

            return this.getObraController().getObraOrathorIsActiva(ObrCod, dInicio, dFin);

        }

        public bool getObraOrathorIsCerrada(string ObrCod)
        {

            return this.getObraController().getObraOrathorIsCerrada(ObrCod);

        }

        /// <summary>
        /// Returns nothing, so any failure of the check can reach the caller only as an exception
        /// from the controller.
        /// </summary>
        public void verificarObraOrathor2Inicializada(string sCodObra)
        {

            this.getObraController().verificarObraOrathor2Inicializada(sCodObra);

        }

        /// <summary>
        /// bAccesoValido is an out parameter passed straight through, so the controller must assign
        /// it before returning normally and the caller sees exactly that value.
        /// </summary>
        public ObraOrathor readObraOrathor(string sObra, string sUsuario, out bool bAccesoValido)
        {

            return this.getObraController().readObraOrathor(sObra, sUsuario, out bAccesoValido);

        }

        /// <summary>
        /// Like readObrasOrathorByDescAndFiltro, this returns a jagged string array from the
        /// controller rather than a container of objects.
        /// </summary>
        public string[][] getObrasByDesc(string searchText, int rows)
        {

            return this.getObraController().getObrasByDesc(searchText, rows);

        }
        #endregion ObraOrathor


        #region 4. ObraBCtl

        /// <summary>
        /// The ObraBCtl operations use the same controller instance as the ObraOrathor ones, so
        /// state the controller keeps is shared across both groups.
        /// </summary>
        public ObraBCtl createObraBCtl()
        {

            return this.getObraController().createObraBCtl();
        }

        /// <summary>
        /// Returns the controller's BusinessResult, giving callers a result object instead of the
        /// void returned by deleteObraBCtl.
        /// </summary>
        public BusinessResult processSaveObraBCtl(ObraBCtl obraBCtl)
        {            

            return this.getObraController().processSaveObraBCtl(obraBCtl);

        }

        public bool existsObraBCtl(ObraBCtl obra)
        {
            
            return this.getObraController().existsObraBCtl(obra);

        }

        /// <summary>
        /// Unlike updateObraOrathor, this returns an ObraBCtl produced by the controller; callers
        /// should use the returned object rather than assume the argument was modified.
        /// </summary>
        public ObraBCtl updateObraBCtl(ObraBCtl obraBCtl)
        {

            return this.getObraController().updateObraBCtl(obraBCtl);

        }

        /// <summary>
        /// Header-only update, forwarded separately from updateObraBCtl and returning nothing.
        /// </summary>
        public void updateObraBCtlHeader(ObraBCtl obra)
        {
            this.getObraController().updateObraBCtlHeader(obra);
        }

        public BusinessReadResult<ObraBCtl> processReadObraBCtl(string codigo)
        {

            return this.getObraController().processReadObraBCtl(codigo);
        }

        /// <summary>
        /// Several read variants by code follow: plain, with budgets, base, with default image and
        /// with user; each maps to its own controller method and returns a single ObraBCtl.
        /// </summary>
        public ObraBCtl readObraBCtl(string codigo)
        {
            
            return this.getObraController().readObraBCtl(codigo);
        }

        public ObraBCtl readObraBCtlConPresupuestos(string codigo)
        {

            return this.getObraController().readObraBCtlConPresupuestos(codigo);
        }

        public ObraBCtl readObraBCtlBase(string codigo)
        {

            return this.getObraController().readObraBCtlBase(codigo);
        }

        public ObraBCtl ReadObraBCtlConImagenPorDefecto(string codigo)
        {

            return this.getObraController().ReadObraBCtlConImagenPorDefecto(codigo);
        }

        public ObraBCtl readObraBCtl(string codigo, string usuario)
        {
            
            return this.getObraController().readObraBCtl(codigo, usuario);
        }


        /// <summary>
        /// The facade name says write but it calls processWriteObraBCtl and returns its
        /// BusinessResult, not a plain write method.
        /// </summary>
        public BusinessResult writeObraBCtl(ObraBCtl obra)
        {

            return this.getObraController().processWriteObraBCtl(obra);

        }

        /// <summary>
        /// Returns a string produced by the controller; the usuario argument is forwarded with the
        /// project.
        /// </summary>
        public string writeObraBCtlAndPresupuestos(ObraBCtl obra, string usuario)
        {

            return this.getObraController().writeObraBCtlAndPresupuestos(obra, usuario);

        }

        public void deleteObraBCtl(ObraBCtl obraBCtl)
        {
            
            this.getObraController().deleteObraBCtl(obraBCtl);
            
        }

        /// <summary>
        /// Both codes are forwarded in the order newCode then code, matching the controller
        /// signature.
        /// </summary>
        public bool existsNewCodeObra(string newCode, string code)
        {

            return this.getObraController().existsNewCodeObra(newCode, code);

        }

        /// <summary>
        /// Permission checks on an ObraBCtl; the budget-specific ones also take the budget
        /// identifier as a String.
        /// </summary>
        public bool canEditEmpresaObraBCtl(ObraBCtl obra)
        {

            return this.getObraController().canEditEmpresaObraBCtl(obra);

        }


        public bool canEditPresupuestoCostoObraBCtl(ObraBCtl obra, String presupuesto)
        {

            return this.getObraController().canEditPresupuestoCostoObraBCtl(obra, presupuesto);

        }

        public bool canEditPresupuestoVentaObraBCtl(ObraBCtl obra, String presupuesto)
        {

            return this.getObraController().canEditPresupuestoVentaObraBCtl(obra, presupuesto);

        }

        /// <summary>
        /// countObraBCtl returns a plain int, while processCountObraBCtl below wraps its count in a
        /// BusinessReadResult and adds state and user filters.
        /// </summary>
        public int countObraBCtl(string searchText)
        {

            return this.getObraController().countObraBCtl(searchText);

        }

        public BusinessContainer<ObraBCtl> readObraBCtl(string searchText, int rows)
        {

            return this.getObraController().readObraBCtl(searchText, rows);

        }

        public BusinessContainer<ObraBCtl> readObrasBCtlByFiltroAndUsuario(string searchText, string sUsuario, string sEstadoFiltro, int rows)
        {

            return this.getObraController().readObrasBCtlByFiltroAndUsuario(searchText, sUsuario, sEstadoFiltro, rows);

        }

        public BusinessContainer<ObraBCtl> readObrasBCtlByEmpresa(string ObrEmp)
        {

            return this.getObraController().readObrasBCtlByEmpresa(ObrEmp);

        }

        public BusinessContainer<ObraBCtl> readObraBCtlByActiva(string Usuario, string ObrEmp, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {

            return this.getObraController().readObraBCtlByActiva(Usuario, ObrEmp, objDateTimeInicio, objDateTimeFin);

        }

        public BusinessContainer<ObraBCtl> readObraBCtlByAbierta(string Usuario, string ObrEmp)
        {

            return this.getObraController().readObraBCtlByAbierta(Usuario, ObrEmp);

        }

        public BusinessContainer<ObraBCtl> readObraBCtlByCerrada(string Usuario, string ObrEmp)
        {

            return this.getObraController().readObraBCtlByCerrada(Usuario, ObrEmp);

        }

        /// <summary>
        /// begin and end are passed through without validation; an empty or reversed range is
        /// handled, if at all, by the controller.
        /// </summary>
        public BusinessContainer<ObraBCtl> readObraBCtlPagination(string searchText, int begin, int end)
        {
            return this.getObraController().readObraBCtlPagination(searchText, begin, end);

        }

        public BusinessContainer<ObraBCtl> readObraBCtlByFilter(string codigo, string denominacion, string direccion, string telefono, int rows)
        {
         
            return this.getObraController().readObraBCtlByFilter(codigo, denominacion, direccion, telefono, rows);

        }


        /// <summary>
        /// The facade name uses Obras but the controller method is readObraBCtlDataByFilter; the
        /// result is a jagged string array, not ObraBCtl objects.
        /// </summary>
        public string[][] readObrasBCtlDataByFilter(string searchText, int rows)
        {
         
             return this.getObraController().readObraBCtlDataByFilter(searchText, rows);

        }

        public ObraBCtl readObraBCtlByCodeDesc(string sObra, string sDesc, string sUsuario)
        {

            return this.getObraController().readObraBCtlByCodeDesc(sObra, sDesc, sUsuario);

        }

        public BusinessReadResult<ObraBCtl> processCountObraBCtl(string searchText, string estado, string usuario)
        {
            
            return this.getObraController().processCountObraBCtl(searchText,estado,usuario);
        
        }

        /// <summary>
        /// The count and the paged read below take searchText, sEstado and sUsuario in the same
        /// order, with begin and end added only to the read.
        /// </summary>
        public int countObrasBCtlByFiltroAndEstado(string searchText, string sEstado, string sUsuario)
        {
            
            return this.getObraController().countObrasBCtlByFiltroAndEstado(searchText, sEstado, sUsuario);

        }

        public BusinessContainer<ObraBCtl> readObrasBCtlByFiltroEstadoAndPagination(string searchText, string sEstado, string sUsuario, int begin, int end)
        {
            return this.getObraController().readObrasBCtlByFiltroEstadoAndPagination(searchText, sEstado, sUsuario, begin, end);
        }

        public BusinessReadResult<ObraBCtl> processReadObraBCtlPagination(string searchText, string estado, string usuario, int begin, int end)
        {
            return this.getObraController().processReadObraBCtlPagination(searchText, estado, usuario, begin, end);
        }

        /// <summary>
        /// The two ExternalAttributes paged reads share the signature of
        /// readObrasBCtlByFiltroEstadoAndPagination and differ only in the controller method they
        /// reach.
        /// </summary>
        public BusinessContainer<ObraBCtl> readObrasBCtlByFiltroEstadoAndExternalAttributesPagination(string searchText, string sEstado, string sUsuario, int begin, int end)
        {
            return this.getObraController().readObrasBCtlByFiltroEstadoAndExternalAttributesPagination(searchText, sEstado, sUsuario, begin, end);
        }

        public BusinessContainer<ObraBCtl> readObrasBCtlByFiltroEstadoAndPlanningAndExternalAttributesPagination(string searchText, string sEstado, string sUsuario, int begin, int end)
        {
            return this.getObraController().readObrasBCtlByFiltroEstadoAndPlanningAndExternalAttributesPagination(searchText, sEstado, sUsuario, begin, end);
        }

         /// <summary>
         /// countProyectosByFiltrosAndEstado and readProyectosByFiltrosAndPagination take the same
         /// eight filter strings in the same order; the read adds begin and end.
         /// </summary>
         public int countProyectosByFiltrosAndEstado(string codPais, string codProvincia, string poblacion, string sCodPostal, string sCliente, string sEmpresa, string sEstado, string sUsuario)
         {
             return this.getObraController().countProyectosByFiltrosAndEstado(codPais, codProvincia, poblacion, sCodPostal, sCliente, sEmpresa, sEstado, sUsuario);
         }

         public BusinessContainer<ObraBCtl> readProyectosByFiltrosAndPagination(string codPais, string codProvincia, string poblacion, string sCodPostal, string sCliente, string sEmpresa, string sEstado, string sUsuario, int begin, int end)
         {
             return this.getObraController().readProyectosByFiltrosAndPagination(codPais, codProvincia, poblacion, sCodPostal, sCliente, sEmpresa, sEstado, sUsuario, begin, end);
        }

        /// <summary>
        /// Chart-data reads returning NodoDatosGrafico containers, each forwarding its filters to a
        /// distinct controller method.
        /// </summary>
        public BusinessContainer<NodoDatosGrafico> readObrasBCtlGraficos(string sUsuario, string sEstado)
        {
            return this.getObraController().readObrasBCtlGraficos(sUsuario, sEstado);
        }
        public BusinessContainer<NodoDatosGrafico> readObrasBCtlPorEstadoGraficos(string sEmpresa)
        {
            return this.getObraController().readObrasBCtlPorEstadoGraficos(sEmpresa);
        }
        public BusinessContainer<NodoDatosGrafico> readPresupuestosDelProyectoGraficos(string codObra)
        {
            return this.getObraController().readPresupuestosDelProyectoGraficos(codObra);
        }
        public BusinessContainer<NodoDatosGrafico> readFechasProyectosLinea(string sUsuario, string sObra)
        {
            return this.getObraController().readFechasProyectosLinea(sUsuario, sObra);
        }
        public BusinessContainer<NodoDatosGrafico> readFechasProyectosEmpresa(string sUsuario, string sEmpresa)
        {
            return this.getObraController().readFechasProyectosEmpresa(sUsuario, sEmpresa);
        }

        /// <summary>
        /// The company container is passed by reference to the controller, so the caller's
        /// collection and the one the controller reads are the same object.
        /// </summary>
        public BusinessContainer<ObraBCtl> readObraBCtlByActivaEmpresas(string Usuario, BusinessContainer<EmpresaBCtl> empresas, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {

            return this.getObraController().readObraBCtlByActivaEmpresas(Usuario, empresas, objDateTimeInicio, objDateTimeFin);

        }

        public BusinessContainer<ObraBCtl> readObraBCtlByAbiertaEmpresas(string Usuario, BusinessContainer<EmpresaBCtl> empresas)
        {

            return this.getObraController().readObraBCtlByAbiertaEmpresas(Usuario, empresas);

        }

        public BusinessContainer<ObraBCtl> readObraBCtlByCerradaEmpresas(string Usuario, BusinessContainer<EmpresaBCtl> empresas)
        {

            return this.getObraController().readObraBCtlByCerradaEmpresas(Usuario, empresas);

        }

        /// <summary>
        /// Takes an Obra rather than an ObraBCtl or ObraOrathor, and forwards the contract number
        /// as an int alongside the string codes.
        /// </summary>
        public bool validarImputacionObra(Obra obra, String presup, String capitulo, String descomp, int contrato, String unitario)
        {
            return this.getObraController().validarImputacionObra(obra, presup, capitulo, descomp, contrato, unitario);
        }

        /// <summary>
        /// Boolean check by project and company codes, forwarded with no local logic.
        /// </summary>
        public bool isValidImputacionDeCosto(string obra, string empresa)
        {
            return this.getObraController().isValidImputacionDeCosto(obra, empresa);
        }

        #endregion ObraBCtl


        #region 5. DocumentoObra

        /// <summary>
        /// Project documents also go through the shared project controller; an individual document
        /// is addressed by project code plus line number, as the exists and read methods show.
        /// </summary>
        public DocumentoObra createDocumentoObra()
        {

            return this.getObraController().createDocumentoObra();

        }

        public bool existsDocumentoObra(string codObra, int nroLinea)
        {

            return this.getObraController().existsDocumentoObra(codObra, nroLinea);

        }

        public DocumentoObra readDocumentoObra(string codObra, int nroLinea)
        {

            return this.getObraController().readDocumentoObra(codObra, nroLinea);

        }

        public void updateDocumentoObra(DocumentoObra documentoObra)
        {

            this.getObraController().updateDocumentoObra(documentoObra);

        }

        public void writeDocumentoObra(DocumentoObra documentoObra)
        {

            this.getObraController().writeDocumentoObra(documentoObra);

        }

        public void deleteDocumentoObra(DocumentoObra documentoObra)
        {

            this.getObraController().deleteDocumentoObra(documentoObra);

        }

        /// <summary>
        /// As with the other lock methods, bUpdate is forwarded unchanged and the LockingResult
        /// comes straight from the controller.
        /// </summary>
        public LockingResult lockDocumentoObra(DocumentoObra documentoObra, bool bUpdate)
        {

            return this.getObraController().lockDocumentoObra(documentoObra, bUpdate);

        }

        /// <summary>
        /// Reads every document the controller returns for one project code, in a
        /// BusinessContainer.
        /// </summary>
        public BusinessContainer<DocumentoObra> readDocumentosObra(string codObra)
        {

            return this.getObraController().readDocumentosObra(codObra);

        }
        #endregion DocumentoObra
        
        
        #endregion Methods I - External access
}
}
