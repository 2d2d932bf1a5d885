/*
 * Routes price-master and measurement-certification operations to two controllers, which it
 * creates on first use and caches under fixed string keys in controllersInstances. Each public
 * method calls one of two getters, which either finds the cached controller or builds one from the
 * shared dataBaseAccess and commonAttributes fields and stores it. The method then passes its
 * arguments to that controller unchanged and returns the controller's result. So the first call of
 * any method in a group builds that group's controller, and later calls on the same facade reuse
 * it. Because the class derives from MarshalByRefObject, remoting clients in another application
 * domain reach it by reference, not as a copy.
 */
using System;

using VelvoRia;
using VelvoRia.Persistence.Access;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;

using BrariTor.Observer;

using VelvoRia.Core;

using VelvoRia.Core.PresupuestosObra;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.PresupuestosObra.Precios;
using VelvoRia.Core.PresupuestosObra.Mediciones;
using VelvoRia.Core.PresupuestosObra.Obras;


using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;

namespace VelvoRia.Core.Instances
{
	internal partial class LocalCoreFacade : MarshalByRefObject, ICore, IDisposable
	{
				
		#region Controllers's instances
		
		/* *******************************************************
		 * Return a Controller instance 
		 * ******************************************************/



        // MaestroPreciosController 

        public MaestroPreciosController getMaestroPreciosController()
        {
            // The literal key must stay identical in the Contains check, the indexer read and the
            // Add; otherwise the cached controller is never found again and a fresh one is built
            // on every call.
            if (controllersInstances.Contains("MaestroPreciosController"))
            {
                // The stored value has to be cast back to the controller type. In this file, the
                // else branch below is the only code that adds an entry under this key, and it
                // always adds a MaestroPreciosController.
                return ((MaestroPreciosController)controllersInstances["MaestroPreciosController"]);
            }
            else
            {
                // The controller gets the facade's dataBaseAccess and commonAttributes fields as
                // they are on first use. Later calls return this same instance and do not rebuild
                // it, even if those fields have changed since.
                MaestroPreciosController theInstance = new MaestroPreciosController(dataBaseAccess, commonAttributes);
                // Caching before returning makes every later call take the Contains branch above,
                // so one facade keeps a single MaestroPreciosController for its whole life.
                controllersInstances.Add("MaestroPreciosController", theInstance);
                return theInstance;
            }
        }

        #endregion
		
		#region MaestroPreciosController usages


        /// <summary>
        /// As in every forwarding method below, nothing is checked here. A null or empty
        /// idBaseDatos or sDescripcion reaches the controller as it is, and any exception the
        /// controller throws goes straight to the caller. Under remoting, that exception crosses
        /// back to the client.
        /// </summary>
        public VelvoRia.Core.PresupuestosObra.Precios.MaestroPrecios createMaestroPrecios(string idBaseDatos, string sDescripcion)
        {
            return getMaestroPreciosController().createMaestroPrecios(idBaseDatos, sDescripcion);
        }
        /// <summary>
        /// Returns the controller's answer for a single string identifier; the facade adds no
        /// caching of the result, so each call goes to the controller again.
        /// </summary>
        public bool existsMaestroPrecios(string idBaseDatos)
        {
            return getMaestroPreciosController().existsMaestroPrecios(idBaseDatos);
        }
        /// <summary>
        /// Wraps the read in a BusinessReadResult, while readMaestroPrecios(string) below returns
        /// the bare entity. Both take one string key, and both call the controller fresh on every
        /// call.
        /// </summary>
        public BusinessReadResult<VelvoRia.Core.PresupuestosObra.Precios.MaestroPrecios> processReadMaestroPrecios(string codigo)
        {
            return getMaestroPreciosController().processReadMaestroPrecios(codigo);
        }
        /// <summary>
        /// Takes the same single string as processReadMaestroPrecios but hands back the entity
        /// itself, with no result wrapper around it.
        /// </summary>
        public VelvoRia.Core.PresupuestosObra.Precios.MaestroPrecios readMaestroPrecios(string idBaseDatos)
        {
            return getMaestroPreciosController().readMaestroPrecios(idBaseDatos);
        }
        /// <summary>
        /// writeMaestroPrecios and updateMaestroPrecios are separate controller entry points. The
        /// facade does not choose between them, so the caller must pick the one that fits the
        /// entity's state.
        /// </summary>
        public void writeMaestroPrecios(VelvoRia.Core.PresupuestosObra.Precios.MaestroPrecios maestroPrecios)
        {
            getMaestroPreciosController().writeMaestroPrecios(maestroPrecios);
        }
        public void deleteMaestroPrecios(VelvoRia.Core.PresupuestosObra.Precios.MaestroPrecios maestroPrecios)
        {
            getMaestroPreciosController().deleteMaestroPrecios(maestroPrecios);
        }
        /// <summary>
        /// A separate controller call from deleteMaestroPrecios. Any difference in what gets
        /// removed comes only from the controller, because both forwarders pass the same single
        /// entity argument.
        /// </summary>
        public void deleteMaestroPreciosAndHijos(VelvoRia.Core.PresupuestosObra.Precios.MaestroPrecios maestroPrecios)
        {
            getMaestroPreciosController().deleteMaestroPreciosAndHijos(maestroPrecios);
        }
        public void updateMaestroPrecios(VelvoRia.Core.PresupuestosObra.Precios.MaestroPrecios maestroPrecios)
        {
            getMaestroPreciosController().updateMaestroPrecios(maestroPrecios);
        }
        /// <summary>
        /// This overload differs from readMaestroPrecios(string) by its second int parameter and
        /// returns a BusinessContainer. For example, readMaestroPrecios("x", 20) binds here, while
        /// readMaestroPrecios("x") binds to the single-entity read above.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.PresupuestosObra.Precios.MaestroPrecios> readMaestroPrecios(string searchText, int rows)
        {
            return getMaestroPreciosController().readMaestroPrecios(searchText, rows);
        }
        /// <summary>
        /// Only this import overload takes an IObserverProgressBar, and it forwards that observer
        /// untouched. The facade supplies no observer to the byte-array or the plain-path
        /// overloads.
        /// </summary>
        public VelvoRia.Core.PresupuestosObra.Presupuestos.EstadoImportarBC3 importarMaestroPreciosBC3(string sPath, string sIdBaseDatos, string sUsuario, string sEmpresa, IObserverProgressBar observer)
        {
            return getMaestroPreciosController().importarMaestroPreciosBC3(sPath, sIdBaseDatos, sUsuario, sEmpresa, observer);
        }
        /// <summary>
        /// Takes the content as a byte array instead of a path. A caller can therefore supply data
        /// it holds in memory, without needing a file the facade's process can open.
        /// </summary>
        public VelvoRia.Core.PresupuestosObra.Presupuestos.EstadoImportarBC3 importarMaestroPreciosBC3(byte[] data, string sIdBaseDatos, string sUsuario, string sEmpresa)
        {
            return getMaestroPreciosController().importarMaestroPreciosBC3(data, sIdBaseDatos, sUsuario, sEmpresa);
        }
        /// <summary>
        /// Same path-based import as the observer overload above, but called with four arguments.
        /// Overload resolution picks this one when no observer is passed.
        /// </summary>
        public VelvoRia.Core.PresupuestosObra.Presupuestos.EstadoImportarBC3 importarMaestroPreciosBC3(string sPath, string sIdBaseDatos, string sUsuario, string sEmpresa)
        {
            return getMaestroPreciosController().importarMaestroPreciosBC3(sPath, sIdBaseDatos, sUsuario, sEmpresa);
        }
        /// <summary>
        /// Writes to sPath and returns nothing. The overload below takes only sIdBaseDatos and
        /// returns the exported content as bytes.
        /// </summary>
        public void exportarMaestroPreciosBC3(string sPath, string sIdBaseDatos)
        {
            getMaestroPreciosController().exportarMaestroPreciosBC3(sPath, sIdBaseDatos);
        }
        /// <summary>
        /// Chosen when the caller passes a single string. The exported content comes back as a byte
        /// array instead of being written to a path.
        /// </summary>
        public byte[] exportarMaestroPreciosBC3(string sIdBaseDatos)
        {
            return getMaestroPreciosController().exportarMaestroPreciosBC3(sIdBaseDatos);
        }
        /// <summary>
        /// Takes the same searchText as the paginated reads, so the count and the page reads can be
        /// driven by one filter value. This variant wraps its result in BusinessReadResult.
        /// </summary>
        public BusinessReadResult<VelvoRia.Core.PresupuestosObra.Precios.MaestroPrecios> processCountMaestroPrecios(string searchText)
        {
            return getMaestroPreciosController().processCountMaestroPrecios(searchText);
        }
        /// <summary>
        /// Returns a plain int for the same searchText that processCountMaestroPrecios takes.
        /// </summary>
        public int countMaestroPreciosByFilter(string searchText)
        {
            return getMaestroPreciosController().countMaestroPreciosByFilter(searchText);
        }
        /// <summary>
        /// begin and end are forwarded without any range check. How the controller treats them, for
        /// example when begin exceeds end or end is past the last row, decides the result.
        /// </summary>
        public BusinessReadResult<VelvoRia.Core.PresupuestosObra.Precios.MaestroPrecios> processReadMaestroPreciosPagination(string searchText, int begin, int end)
        {
            return getMaestroPreciosController().processReadMaestroPreciosPagination(searchText, begin, end);
        }
        /// <summary>
        /// Container-returning twin of processReadMaestroPreciosPagination with identical
        /// arguments.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.PresupuestosObra.Precios.MaestroPrecios> readMaestroPreciosByFilterAndPagination(string searchText, int begin, int end)
        {
            return getMaestroPreciosController().readMaestroPreciosByFilterAndPagination(searchText, begin, end);
        }
        /// <summary>
        /// Builds a new level object through the controller. Nothing is persisted here;
        /// writeNivelPrecios is the separate call that stores it.
        /// </summary>
        public VelvoRia.Core.PresupuestosObra.Precios.NivelPrecios createNivelPrecios()
        {
            return getMaestroPreciosController().createNivelPrecios();
        }
        /// <summary>
        /// This overload and the next one differ only in the type of their second parameter. A long
        /// selects the idNivel lookup and a string selects the sCodigo lookup, so an int literal
        /// such as 5 binds here through implicit conversion to long.
        /// </summary>
        public bool existsNivelPrecios(string idBaseDatos, long idNivel)
        {
            return getMaestroPreciosController().existsNivelPrecios(idBaseDatos, idNivel);
        }
        public bool existsNivelPrecios(string idBaseDatos, string sCodigo)
        {
            return getMaestroPreciosController().existsNivelPrecios(idBaseDatos, sCodigo);
        }
        /// <summary>
        /// Same long-versus-string split as existsNivelPrecios. Passing "5" reads by code, while
        /// passing 5 reads by numeric id.
        /// </summary>
        public VelvoRia.Core.PresupuestosObra.Precios.NivelPrecios readNivelPrecios(string idBaseDatos, long idNivel)
        {
            return getMaestroPreciosController().readNivelPrecios(idBaseDatos, idNivel);
        }
        public VelvoRia.Core.PresupuestosObra.Precios.NivelPrecios readNivelPrecios(string idBaseDatos, string sCodigo)
        {
            return getMaestroPreciosController().readNivelPrecios(idBaseDatos, sCodigo);
        }
        /// <summary>
        /// Separate from writeNivelPrecios; the facade forwards whichever of the two the caller
        /// picks.
        /// </summary>
        public void updateNivelPrecios(VelvoRia.Core.PresupuestosObra.Precios.NivelPrecios nivelPrecios)
        {
            getMaestroPreciosController().updateNivelPrecios(nivelPrecios);
        }
        public void writeNivelPrecios(VelvoRia.Core.PresupuestosObra.Precios.NivelPrecios nivelPrecios)
        {
            getMaestroPreciosController().writeNivelPrecios(nivelPrecios);
        }
        public void deleteNivelPrecios(VelvoRia.Core.PresupuestosObra.Precios.NivelPrecios nivelPrecios)
        {
            getMaestroPreciosController().deleteNivelPrecios(nivelPrecios);
        }
        /// <summary>
        /// bUpdate is passed through as given. The LockingResult is returned without being
        /// inspected, so the caller must act on it.
        /// </summary>
        public VelvoRia.Utils.Enums.LockingResult lockNivelPrecios(VelvoRia.Core.PresupuestosObra.Precios.NivelPrecios nivelPrecios, bool bUpdate)
        {
            return getMaestroPreciosController().lockNivelPrecios(nivelPrecios, bUpdate);
        }
        /// <summary>
        /// iNodoPadre is forwarded as a long parent-node value, and the matching levels come back
        /// in a BusinessContainer.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.PresupuestosObra.Precios.NivelPrecios> readNivelesPrecios(string sBaseDatos, long iNodoPadre)
        {
            return getMaestroPreciosController().readNivelesPrecios(sBaseDatos, iNodoPadre);
        }
        /// <summary>
        /// Copies objNivel to a destination database and level given by sIdBaseDatosDst and
        /// idNivelDst. Nothing is returned, so the caller learns of a failure only through an
        /// exception.
        /// </summary>
        public void copiarNivelPrecios(VelvoRia.Core.PresupuestosObra.Precios.NivelPrecios objNivel, string sIdBaseDatosDst, long idNivelDst)
        {
            getMaestroPreciosController().copiarNivelPrecios(objNivel, sIdBaseDatosDst, idNivelDst);
        }
        public VelvoRia.Core.PresupuestosObra.Precios.DescompuestoPrecios createDescompuestoPrecios()
        {
            return getMaestroPreciosController().createDescompuestoPrecios();
        }
        /// <summary>
        /// Same overload split as the level methods: a long idDescompuesto or a string sCodigo
        /// decides which controller lookup runs.
        /// </summary>
        public bool existsDescompuestoPrecios(string idBaseDatos, long idDescompuesto)
        {
            return getMaestroPreciosController().existsDescompuestoPrecios(idBaseDatos, idDescompuesto);
        }
        public bool existsDescompuestoPrecios(string idBaseDatos, string sCodigo)
        {
            return getMaestroPreciosController().existsDescompuestoPrecios(idBaseDatos, sCodigo);
        }
        public VelvoRia.Core.PresupuestosObra.Precios.DescompuestoPrecios readDescompuestoPrecios(string idBaseDatos, long idDescompuesto)
        {
            return getMaestroPreciosController().readDescompuestoPrecios(idBaseDatos, idDescompuesto);
        }
        public VelvoRia.Core.PresupuestosObra.Precios.DescompuestoPrecios readDescompuestoPrecios(string idBaseDatos, string sCodigo)
        {
            return getMaestroPreciosController().readDescompuestoPrecios(idBaseDatos, sCodigo);
        }
        /// <summary>
        /// Adds the parent level's code as a third string. Since the next method also takes three
        /// strings, the method name, not overload resolution, decides which parent kind is
        /// searched.
        /// </summary>
        public VelvoRia.Core.PresupuestosObra.Precios.DescompuestoPrecios readDescompuestoPreciosNivel(string idBaseDatos, string sCodigo, string cCodigoNivelPadre)
        {
            return getMaestroPreciosController().readDescompuestoPreciosNivel(idBaseDatos, sCodigo, cCodigoNivelPadre);
        }
        /// <summary>
        /// Looks up by code under the parent code in cCodigoPadre, while
        /// readDescompuestoPreciosNivel looks under a parent level code.
        /// </summary>
        public VelvoRia.Core.PresupuestosObra.Precios.DescompuestoPrecios readDescompuestoPreciosDescomp(string idBaseDatos, string sCodigo, string cCodigoPadre)
        {
            return getMaestroPreciosController().readDescompuestoPreciosDescomp(idBaseDatos, sCodigo, cCodigoPadre);
        }
        public void updateDescompuestoPrecios(VelvoRia.Core.PresupuestosObra.Precios.DescompuestoPrecios descompuestoPrecios)
        {
            getMaestroPreciosController().updateDescompuestoPrecios(descompuestoPrecios);
        }
        public void writeDescompuestoPrecios(VelvoRia.Core.PresupuestosObra.Precios.DescompuestoPrecios descompuestoPrecios)
        {
            getMaestroPreciosController().writeDescompuestoPrecios(descompuestoPrecios);
        }
        public void deleteDescompuestoPrecios(VelvoRia.Core.PresupuestosObra.Precios.DescompuestoPrecios descompuestoPrecios)
        {
            getMaestroPreciosController().deleteDescompuestoPrecios(descompuestoPrecios);
        }
        /// <summary>
        /// As with the other lock methods, the LockingResult passes back unchanged and bUpdate is
        /// forwarded as received.
        /// </summary>
        public VelvoRia.Utils.Enums.LockingResult lockDescompuestoPrecios(VelvoRia.Core.PresupuestosObra.Precios.DescompuestoPrecios descompuestoPrecios, bool bUpdate)
        {
            return getMaestroPreciosController().lockDescompuestoPrecios(descompuestoPrecios, bUpdate);
        }
        /// <summary>
        /// This method and readUnitariosPreciosDeNivel take the same (idBaseDatos, idNivel) pair
        /// but return different entity containers, so a caller wanting both kinds under one level
        /// calls both.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.PresupuestosObra.Precios.DescompuestoPrecios> readDescompuestosPreciosDeNivel(string idBaseDatos, long idNivel)
        {
            return getMaestroPreciosController().readDescompuestosPreciosDeNivel(idBaseDatos, idNivel);
        }
        public BusinessContainer<VelvoRia.Core.PresupuestosObra.Precios.UnitarioPrecios> readUnitariosPreciosDeNivel(string idBaseDatos, long idNivel)
        {
            return getMaestroPreciosController().readUnitariosPreciosDeNivel(idBaseDatos, idNivel);
        }
        /// <summary>
        /// Keyed by idDescompuesto instead of idNivel, and returns the DescompuestoPrecios children
        /// of that descompuesto.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.PresupuestosObra.Precios.DescompuestoPrecios> readDescompuestosPreciosDeDescompuesto(string idBaseDatos, long idDescompuesto)
        {
            return getMaestroPreciosController().readDescompuestosPreciosDeDescompuesto(idBaseDatos, idDescompuesto);
        }
        /// <summary>
        /// Forwards iDigitosCantidad untouched and returns the controller's decimal result; the
        /// facade applies no rounding of its own.
        /// </summary>
        public decimal ajustarRendimientosDescompuesto(VelvoRia.Core.PresupuestosObra.Precios.DescompuestoPrecios descompuestoPrecios, int iDigitosCantidad)
        {
            return getMaestroPreciosController().ajustarRendimientosDescompuesto(descompuestoPrecios, iDigitosCantidad);
        }
        /// <summary>
        /// The two cost-update methods differ by what the long refers to: a descompuesto here, a
        /// unitario in the next one. Passing an id of the wrong kind to either one is not detected
        /// at this layer.
        /// </summary>
        public void updateCostoRealDescompuestosPreciosRefDescompuesto(string idBaseDatos, long idDescompuesto)
        {
            getMaestroPreciosController().updateCostoRealDescompuestosPreciosRefDescompuesto(idBaseDatos, idDescompuesto);
        }
        public void updateCostoRealDescompuestosPreciosRefUnitario(string idBaseDatos, long idUnitario)
        {
            getMaestroPreciosController().updateCostoRealDescompuestosPreciosRefUnitario(idBaseDatos, idUnitario);
        }
        /// <summary>
        /// Four copy methods follow, overloaded on the static type of descomp:
        /// Precios.DescompuestoPrecios or Presupuestos.Descompuesto. The type is chosen at compile
        /// time, so an argument declared as the wrong type binds to the other controller overload.
        /// A bare null literal would be ambiguous and would not compile.
        /// </summary>
        public void copiarDescompuestoPrecios(VelvoRia.Core.PresupuestosObra.Precios.DescompuestoPrecios descomp, string sIdBaseDatosDst, long idNivelDst, string sCodNivelDst)
        {
            getMaestroPreciosController().copiarDescompuestoPrecios(descomp, sIdBaseDatosDst, idNivelDst, sCodNivelDst);
        }
        /// <summary>
        /// The Sub variant targets a destination descompuesto (idDescompDst, sCodDescompDst), while
        /// copiarDescompuestoPrecios targets a destination level (idNivelDst, sCodNivelDst).
        /// </summary>
        public void copiarSubDescompuestoPrecios(VelvoRia.Core.PresupuestosObra.Precios.DescompuestoPrecios descomp, string sIdBaseDatosDst, long idDescompDst, string sCodDescompDst)
        {
            getMaestroPreciosController().copiarSubDescompuestoPrecios(descomp, sIdBaseDatosDst, idDescompDst, sCodDescompDst);
        }
        /// <summary>
        /// Takes a budget-side Presupuestos.Descompuesto instead of a price-master entity, but uses
        /// the same destination arguments as the overload above.
        /// </summary>
        public void copiarDescompuestoPrecios(VelvoRia.Core.PresupuestosObra.Presupuestos.Descompuesto descomp, string sIdBaseDatosDst, long idNivelDst, string sCodNivelDst)
        {
            getMaestroPreciosController().copiarDescompuestoPrecios(descomp, sIdBaseDatosDst, idNivelDst, sCodNivelDst);
        }
        public void copiarSubDescompuestoPrecios(VelvoRia.Core.PresupuestosObra.Presupuestos.Descompuesto descomp, string sIdBaseDatosDst, long idDescompDst, string sCodDescompDst)
        {
            getMaestroPreciosController().copiarSubDescompuestoPrecios(descomp, sIdBaseDatosDst, idDescompDst, sCodDescompDst);
        }
        /// <summary>
        /// This method and the next take identical arguments and differ only in which controller
        /// method they reach. The rows value limits nothing at this layer.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.PresupuestosObra.Precios.DescompuestoPrecios> readDescompuestoPreciosByFilter(string sIdBaseDatos, string sCodigo, string sDescripcion, string sUnidadMedida, int rows)
        {
            return getMaestroPreciosController().readDescompuestoPreciosByFilter(sIdBaseDatos,sCodigo,sDescripcion,sUnidadMedida,rows);
        }
        public BusinessContainer<VelvoRia.Core.PresupuestosObra.Precios.DescompuestoPrecios> readDescompuestoPreciosByFilterByBD(string sIdBaseDatos, string sCodigo, string sDescripcion, string sUnidadMedida, int rows)
        {
            return getMaestroPreciosController().readDescompuestoPreciosByFilterByBD(sIdBaseDatos,sCodigo,sDescripcion,sUnidadMedida,rows);
        }
        /// <summary>
        /// Takes only the source descompuesto and no destination arguments, so the controller alone
        /// decides where the copy goes.
        /// </summary>
        public void copiarDescompuesto2MaestroPrecios(VelvoRia.Core.PresupuestosObra.Presupuestos.Descompuesto descomp)
        {
            getMaestroPreciosController().copiarDescompuesto2MaestroPrecios(descomp);
        }
        /// <summary>
        /// Returns the controller's decimal total for one descompuesto; nothing is summed or cached
        /// here.
        /// </summary>
        public decimal getTotalCostoDescompuestoPrecio(string idBaseDatos, long idDescompuesto)
        {
            return getMaestroPreciosController().getTotalCostoDescompuestoPrecio(idBaseDatos, idDescompuesto);
        }
        /// <summary>
        /// The count and paginated read below share (moneda, search). Keeping the same values in
        /// both calls keeps the count consistent with the pages it sizes.
        /// </summary>
        public int countDescompuestoPreciosByFilter(string moneda, string search)
        {
            return getMaestroPreciosController().countDescompuestoPreciosByFilter(moneda, search);
        }
        public BusinessContainer<VelvoRia.Core.PresupuestosObra.Precios.DescompuestoPrecios> readDescompuestoPreciosByFilterAndPagination(string moneda, string search, int begin, int end)
        {
            return getMaestroPreciosController().readDescompuestoPreciosByFilterAndPagination(moneda, search, begin, end);
        }
        /// <summary>
        /// ByBd variants replace moneda with sIdBaseDatos but otherwise mirror the count-and-page
        /// pair above.
        /// </summary>
        public int countDescompuestoPreciosByFilterByBd(string sIdBaseDatos, string search)
        {
            return getMaestroPreciosController().countDescompuestoPreciosByFilterByBd(sIdBaseDatos, search);
        }
        public BusinessContainer<VelvoRia.Core.PresupuestosObra.Precios.DescompuestoPrecios> readDescompuestoPreciosByFilterByBdAndPagination(string sIdBaseDatos, string search, int begin, int end)
        {
            return getMaestroPreciosController().readDescompuestoPreciosByFilterByBdAndPagination(sIdBaseDatos, search, begin, end);
        }
        /// <summary>
        /// Same count-then-page pairing as the descompuesto methods, here for UnitarioPrecios and
        /// keyed by moneda.
        /// </summary>
        public int countUnitarioPreciosByFilter(string moneda, string search)
        {
            return getMaestroPreciosController().countUnitarioPreciosByFilter(moneda, search);
        }
        public BusinessContainer<VelvoRia.Core.PresupuestosObra.Precios.UnitarioPrecios> readUnitarioPreciosByFilterAndPagination(string moneda, string search, int begin, int end)
        {
            return getMaestroPreciosController().readUnitarioPreciosByFilterAndPagination(moneda, search, begin, end);
        }
        public int countUnitarioPreciosByFilterByBd(string sIdBaseDatos, string search)
        {
            return getMaestroPreciosController().countUnitarioPreciosByFilterByBd(sIdBaseDatos, search);
        }
        public BusinessContainer<VelvoRia.Core.PresupuestosObra.Precios.UnitarioPrecios> readUnitarioPreciosByFilterByBdAndPagination(string sIdBaseDatos, string search, int begin, int end)
        {
            return getMaestroPreciosController().readUnitarioPreciosByFilterByBdAndPagination(sIdBaseDatos, search, begin, end);
        }
        /// <summary>
        /// Creation, existence, read, write, update, delete and lock for UnitarioPrecios follow the
        /// same forwarding pattern as the level and descompuesto groups.
        /// </summary>
        public VelvoRia.Core.PresupuestosObra.Precios.UnitarioPrecios createUnitarioPrecios()
        {
            return getMaestroPreciosController().createUnitarioPrecios();
        }
        public bool existsUnitarioPrecios(string idBaseDatos, long idUnitario)
        {
            return getMaestroPreciosController().existsUnitarioPrecios(idBaseDatos, idUnitario);
        }
        /// <summary>
        /// A string sCodigo selects this overload, while a long idUnitario selects the one above.
        /// The same applies to the two readUnitarioPrecios overloads below.
        /// </summary>
        public bool existsUnitarioPrecios(string idBaseDatos, string sCodigo)
        {
            return getMaestroPreciosController().existsUnitarioPrecios(idBaseDatos, sCodigo);
        }
        public VelvoRia.Core.PresupuestosObra.Precios.UnitarioPrecios readUnitarioPrecios(string idBaseDatos, long idUnitario)
        {
            return getMaestroPreciosController().readUnitarioPrecios(idBaseDatos, idUnitario);
        }
        public VelvoRia.Core.PresupuestosObra.Precios.UnitarioPrecios readUnitarioPrecios(string idBaseDatos, string sCodigo)
        {
            return getMaestroPreciosController().readUnitarioPrecios(idBaseDatos, sCodigo);
        }
        public void updateUnitarioPrecios(VelvoRia.Core.PresupuestosObra.Precios.UnitarioPrecios unitarioPrecios)
        {
            getMaestroPreciosController().updateUnitarioPrecios(unitarioPrecios);
        }
        public void writeUnitarioPrecios(VelvoRia.Core.PresupuestosObra.Precios.UnitarioPrecios unitarioPrecios)
        {
            getMaestroPreciosController().writeUnitarioPrecios(unitarioPrecios);
        }
        public void deleteUnitarioPrecios(VelvoRia.Core.PresupuestosObra.Precios.UnitarioPrecios unitarioPrecios)
        {
            getMaestroPreciosController().deleteUnitarioPrecios(unitarioPrecios);
        }
        /// <summary>
        /// Returns the controller's LockingResult for the given unit price, and bUpdate is passed
        /// through unchanged.
        /// </summary>
        public VelvoRia.Utils.Enums.LockingResult lockUnitarioPrecios(VelvoRia.Core.PresupuestosObra.Precios.UnitarioPrecios unitarioPrecios, bool bUpdate)
        {
            return getMaestroPreciosController().lockUnitarioPrecios(unitarioPrecios, bUpdate);
        }
        public BusinessContainer<VelvoRia.Core.PresupuestosObra.Precios.UnitarioPrecios> readUnitarioPreciosDeDescompuesto(string idBaseDatos, long idDescompuesto)
        {
            return getMaestroPreciosController().readUnitarioPreciosDeDescompuesto(idBaseDatos, idDescompuesto);
        }
        /// <summary>
        /// Both copiarUnitarioPrecios overloads take the same destination triple. Only the static
        /// type of unitario, Precios.UnitarioPrecios or Presupuestos.Unitario, picks which
        /// controller overload runs.
        /// </summary>
        public void copiarUnitarioPrecios(VelvoRia.Core.PresupuestosObra.Precios.UnitarioPrecios unitario, string idBaseDatosDst, long idDescompDst, long idNivelDst)
        {
            getMaestroPreciosController().copiarUnitarioPrecios(unitario, idBaseDatosDst, idDescompDst, idNivelDst);
        }
        public void copiarUnitarioPrecios(VelvoRia.Core.PresupuestosObra.Presupuestos.Unitario unitario, string idBaseDatosDst, long idDescompDst, long idNivelDst)
        {
            getMaestroPreciosController().copiarUnitarioPrecios(unitario, idBaseDatosDst, idDescompDst, idNivelDst);
        }
        /// <summary>
        /// sTipo takes the place that sUnidadMedida has in the descompuesto filter reads; this
        /// method and the ByBD variant below take identical arguments.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.PresupuestosObra.Precios.UnitarioPrecios> readUnitarioPreciosByFilter(string sIdBaseDatos, string sCodigo, string sDescripcion, string sTipo, int rows)
        {
            return getMaestroPreciosController().readUnitarioPreciosByFilter(sIdBaseDatos, sCodigo, sDescripcion, sTipo, rows);
        }
        public BusinessContainer<VelvoRia.Core.PresupuestosObra.Precios.UnitarioPrecios> readUnitarioPreciosByFilterByBD(string sIdBaseDatos, string sCodigo, string sDescripcion, string sTipo, int rows)
        {
            return getMaestroPreciosController().readUnitarioPreciosByFilterByBD(sIdBaseDatos, sCodigo, sDescripcion, sTipo, rows);
        }
        /// <summary>
        /// Needs both the descompuesto and the unitario, and passes them in that order to the
        /// controller. Swapping them does not compile because their types differ.
        /// </summary>
        public void copiarUnitario2MaestroPrecios(VelvoRia.Core.PresupuestosObra.Presupuestos.Descompuesto descomp, VelvoRia.Core.PresupuestosObra.Presupuestos.Unitario unitario)
        {
            getMaestroPreciosController().copiarUnitario2MaestroPrecios(descomp, unitario);
        }

		#endregion

        #region MedicionController usages


        /// <summary>
        /// Uses the same cache-or-build pattern as getMaestroPreciosController, with its own key.
        /// It likewise receives the facade's dataBaseAccess and commonAttributes on first use and
        /// returns the cached instance afterwards.
        /// </summary>
        public VelvoRia.Core.PresupuestosObra.Mediciones.MedicionCertificacionController getMedicionCertificacionController()
        {
           
            // This key must match the one in the indexer and the Add below, or the cached
            // controller is never found again.
            if (controllersInstances.Contains("MedicionCertificacionController"))
            {
                return ((MedicionCertificacionController)controllersInstances["MedicionCertificacionController"]);
            }
            else
            {
                MedicionCertificacionController theInstance = new MedicionCertificacionController(dataBaseAccess, commonAttributes);
                // Caching here lets every method in this region share one
                // MedicionCertificacionController per facade.
                controllersInstances.Add("MedicionCertificacionController", theInstance);
                return theInstance;
            }

        }

        /// <summary>
        /// Only builds the object; writeMedicionCertificacionCabecera or writeMedicionCertificacion
        /// must be called separately to persist it.
        /// </summary>
        public VelvoRia.Core.PresupuestosObra.Mediciones.MedicionCertificacion createMedicionCertificacion()
        {
            return getMedicionCertificacionController().createMedicionCertificacion();
        }
        /// <summary>
        /// A header is addressed by the triple (obra, presupuesto, codigo). The line methods
        /// further down add a fourth int, linea, to the same triple.
        /// </summary>
        public bool existsMedicionCertificacionCabecera(string obra, string presupuesto, int codigo)
        {
            return getMedicionCertificacionController().existsMedicionCertificacionCabecera(obra, presupuesto, codigo);
        }
        public VelvoRia.Core.PresupuestosObra.Mediciones.MedicionCertificacion readMedicionCertificacionCabecera(string obra, string presupuesto, int codigo)
        {
           return getMedicionCertificacionController().readMedicionCertificacionCabecera(obra, presupuesto, codigo);
        }
        /// <summary>
        /// Returns a jagged string array straight from the controller. The facade imposes no shape,
        /// so row and column meaning come from the controller.
        /// </summary>
        public string[][] getMedicionCertificacionCabeceraByDesc(string searchText, int rows)
        {
            return getMedicionCertificacionController().getMedicionCertificacionCabeceraByDesc(searchText,rows);
        }
        public string[][] getMedicionCertificacionCabeceraByObra(string sObra, string sPresupuesto)
        {
            return getMedicionCertificacionController().getMedicionCertificacionCabeceraByObra(sObra,sPresupuesto);
        }
        public void updateMedicionCertificacionCabecera(VelvoRia.Core.PresupuestosObra.Mediciones.MedicionCertificacion medicionCertificacion)
        {
            getMedicionCertificacionController().updateMedicionCertificacionCabecera(medicionCertificacion);
        }
        /// <summary>
        /// A separate entry point from updateMedicionCertificacionCabecera; the facade forwards
        /// whichever the caller chooses.
        /// </summary>
        public void updateMedicionCertificacionCabeceraFecha(VelvoRia.Core.PresupuestosObra.Mediciones.MedicionCertificacion medicionCertificacion)
        {
            getMedicionCertificacionController().updateMedicionCertificacionCabeceraFecha(medicionCertificacion);
        }
        public void writeMedicionCertificacionCabecera(VelvoRia.Core.PresupuestosObra.Mediciones.MedicionCertificacion medicionCertificacion)
        {
            getMedicionCertificacionController().writeMedicionCertificacionCabecera(medicionCertificacion);
        }
        /// <summary>
        /// One delete overload takes the key triple, the other the entity. Overload resolution
        /// picks between them by argument count and type.
        /// </summary>
        public void deleteMedicionCertificacionCabecera(string obra, string presupuesto, int codigo)
        {
            getMedicionCertificacionController().deleteMedicionCertificacionCabecera(obra,presupuesto,codigo);
        }
        public void deleteMedicionCertificacionCabecera(VelvoRia.Core.PresupuestosObra.Mediciones.MedicionCertificacion medicionCertificacion)
        {
            getMedicionCertificacionController().deleteMedicionCertificacionCabecera(medicionCertificacion);
        }
        /// <summary>
        /// The lock result is returned unchanged, and bUpdate is forwarded as received.
        /// </summary>
        public VelvoRia.Utils.Enums.LockingResult lockMedicionCertificacionCabecera(VelvoRia.Core.PresupuestosObra.Mediciones.MedicionCertificacion medicionCertificacion, bool bUpdate)
        {
            return getMedicionCertificacionController().lockMedicionCertificacionCabecera(medicionCertificacion,bUpdate);
        }
        public BusinessContainer<VelvoRia.Core.PresupuestosObra.Mediciones.MedicionCertificacion> readMedicionCertificacionCabecera(string searchText, int rows)
        {
            return getMedicionCertificacionController().readMedicionCertificacionCabecera(searchText, rows);
        }
        public BusinessReadResult<VelvoRia.Core.PresupuestosObra.Mediciones.MedicionCertificacion> processReadCertificacionesDeProyecto(string projectId)
        {
            return getMedicionCertificacionController().processReadCertificacionesDeProyecto(projectId);
        }
        public BusinessContainer<VelvoRia.Core.PresupuestosObra.Mediciones.MedicionCertificacion> readMedicionCertificacionCabByObra(string obra)
        {
          return getMedicionCertificacionController().readMedicionCertificacionCabByObra(obra);
        }
        /// <summary>
        /// The filter is given by sObra, sPresupuesto and searchText, and the range by begin and
        /// end, all unchecked here. countMedicionCertificacion takes a comparable obra, code and
        /// filter set for sizing pages.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.PresupuestosObra.Mediciones.MedicionCertificacion> readMedicionCertificacionPagination(string sObra, string sPresupuesto, string searchText, int begin, int end)
        {
            return getMedicionCertificacionController().readMedicionCertificacionPagination(sObra,sPresupuesto,searchText,begin,end);
        }
        public int countMedicionCertificacion(string sObra, string sTPreCod, string filtro)
        {
            return getMedicionCertificacionController().countMedicionCertificacion(sObra,sTPreCod,filtro);
        }
        public string[][] getKeysMedicionCertificacionCabecera()
        {
            return getMedicionCertificacionController().getKeysMedicionCertificacionCabecera();
        }
        /// <summary>
        /// fechaIni and fechaFin are passed as given, including their DateTimeKind. The facade does
        /// not check that fechaIni precedes fechaFin.
        /// </summary>
        public decimal getTotalMedicionesCertificacion(string sObra, string sPresupuesto, DateTime fechaIni, DateTime fechaFin)
        {
            return getMedicionCertificacionController().getTotalMedicionesCertificacion(sObra,sPresupuesto,fechaIni,fechaFin);
        }
        public BusinessReadResult<VelvoRia.Core.PresupuestosObra.Mediciones.MedicionCertificacion> processReadUltimaMedicionCertificacion(string projectId)
        {
            return getMedicionCertificacionController().processReadUltimaMedicionCertificacion(projectId);
        }
        public VelvoRia.Core.PresupuestosObra.Mediciones.MedicionCertificacion getUltimaMedicionCertificacionCabecera(string sObra, string sPresupuesto)
        {
            return getMedicionCertificacionController().getUltimaMedicionCertificacionCabecera(sObra,sPresupuesto);
        }
        /// <summary>
        /// The second overload adds codCertifAnterior. Passing three arguments binds this one, and
        /// four binds the next.
        /// </summary>
        public VelvoRia.Core.PresupuestosObra.Mediciones.MedicionCertificacion getAnteriorMedicionCertificacion(string sObra, string sPresupuesto, DateTime fechaIn)
        {
            return getMedicionCertificacionController().getAnteriorMedicionCertificacion(sObra, sPresupuesto, fechaIn);
        }
        public VelvoRia.Core.PresupuestosObra.Mediciones.MedicionCertificacion getAnteriorMedicionCertificacion(string sObra, string sPresupuesto, DateTime fechaIn, int codCertifAnterior)
        {
            return getMedicionCertificacionController().getAnteriorMedicionCertificacion(sObra, sPresupuesto, fechaIn, codCertifAnterior);
        }

        /// <summary>
        /// Extends the header key with linea, so four values identify a single line.
        /// </summary>
        public bool existsMedicionCertificacion(string obra, string presupuesto, int codigo, int linea)
        {
            return getMedicionCertificacionController().existsMedicionCertificacion(obra, presupuesto, codigo, linea);
        }
        public VelvoRia.Core.PresupuestosObra.Mediciones.MedicionCertificacion readMedicionCertificacion(string obra, string presupuesto, int codigo, int linea)
        {
            return getMedicionCertificacionController().readMedicionCertificacion(obra,presupuesto,codigo,linea);
        }
        public void updateMedicionCertificacion(VelvoRia.Core.PresupuestosObra.Mediciones.MedicionCertificacion medCerti)
        {
            getMedicionCertificacionController().updateMedicionCertificacion(medCerti);
        }
        public void writeMedicionCertificacion(VelvoRia.Core.PresupuestosObra.Mediciones.MedicionCertificacion medCerti)
        {
            getMedicionCertificacionController().writeMedicionCertificacion(medCerti);
        }
        public void deleteMedicionCertificacion(string obra, string presupuesto, int codigo, int linea)
        {
            getMedicionCertificacionController().deleteMedicionCertificacion(obra,presupuesto,codigo,linea);
        }
        /// <summary>
        /// The entity overload of delete; the key-based overload above takes the four key parts
        /// instead.
        /// </summary>
        public void deleteMedicionCertificacion(VelvoRia.Core.PresupuestosObra.Mediciones.MedicionCertificacion medCerti)
        {
            getMedicionCertificacionController().deleteMedicionCertificacion(medCerti);
        }
        public VelvoRia.Utils.Enums.LockingResult lockMedicionCertificacion(VelvoRia.Core.PresupuestosObra.Mediciones.MedicionCertificacion medCerti, bool bUpdate)
        {
            return getMedicionCertificacionController().lockMedicionCertificacion(medCerti, bUpdate);
        }
        public BusinessContainer<VelvoRia.Core.PresupuestosObra.Mediciones.MedicionCertificacion> readMedicionCertificacion(string searchText, int rows)
        {
            return getMedicionCertificacionController().readMedicionCertificacion(searchText,rows);
        }
        public string[][] getKeysMedicionCertificacion()
        {
            return getMedicionCertificacionController().getKeysMedicionCertificacion();
        }
        /// <summary>
        /// Five arguments select this overload over the four-int one above. Here the fourth and
        /// fifth values are the strings sCapitulo and sDescomp, not a linea.
        /// </summary>
        public bool existsMedicionCertificacion(string sObra, string sPresupuesto, int iCodCertificacion, string sCapitulo, string sDescomp)
        {
            return getMedicionCertificacionController().existsMedicionCertificacion(sObra,sPresupuesto,iCodCertificacion,sCapitulo,sDescomp);
        }
        /// <summary>
        /// Seven arguments are forwarded in the same order they arrive. The ints iContrato and
        /// iCodCertif are adjacent, so swapping them still compiles and reaches the controller
        /// unnoticed.
        /// </summary>
        public VelvoRia.Core.PresupuestosObra.Mediciones.MedicionCertificacion readMedicionCertificacion(string sObra, string sPresupuesto, string sCapitulo, string sDescomp, int iContrato, int iCodCertif, DateTime fecha)
        {
            return getMedicionCertificacionController().readMedicionCertificacion(sObra, sPresupuesto, sCapitulo, sDescomp, iContrato, iCodCertif, fecha);
        }
        /// <summary>
        /// Returns the controller's int for the given obra, presupuesto and certification code; no
        /// numbering is computed at this layer.
        /// </summary>
        public int getLastNumeroMedicionCertificacion(string sObra, string sPresupuesto, int iCodCert)
        {
            return getMedicionCertificacionController().getLastNumeroMedicionCertificacion(sObra, sPresupuesto, iCodCert);
        }
        /// <summary>
        /// Narrows the reading to one sCapitulo within a certification.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.PresupuestosObra.Mediciones.MedicionCertificacion> readMedicionesCertificacionByCapitulo(string sObra, string sPresupuesto, int iCodCertif, string sCapitulo)
        {
            return getMedicionCertificacionController().readMedicionesCertificacionByCapitulo(sObra,sPresupuesto,iCodCertif,sCapitulo);
        }
        public BusinessContainer<VelvoRia.Core.PresupuestosObra.Mediciones.MedicionCertificacion> readMedicionesCertificacion(string sObra, string sPresupuesto, int iCodCerti)
        {
            return getMedicionCertificacionController().readMedicionesCertificacion(sObra, sPresupuesto, iCodCerti);
        }
        /// <summary>
        /// Without iCodCerti this overload reads for the whole obra and presupuesto pair; the
        /// three-argument form above restricts the reading to one certification.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.PresupuestosObra.Mediciones.MedicionCertificacion> readMedicionesCertificacion(string sObra, string sPresupuesto)
        {
            return getMedicionCertificacionController().readMedicionesCertificacion(sObra, sPresupuesto);
        }

        #endregion

    }

}
