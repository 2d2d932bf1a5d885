/*
 * Forwards each public facade operation to one of several controllers and returns that
 * controller's result as it is. These operations cover project files and levels, ParDesUnion
 * records, machinery and worker time entries, PediLin lines and presupuestos. Apart from the lazy
 * controller getters, each method is a single delegating call with no validation, branching or
 * exception handling. Null arguments, missing records and failures therefore behave exactly as the
 * controller handles them. Each getter builds its controller once from the shared dataBaseAccess
 * and commonAttributes fields and caches it in controllersInstances under a fixed string key.
 * Every later call on this facade reuses that same controller instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using VelvoRia.Persistence.Access;
using VelvoRia.Core.PresupuestosObra;
using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Utils.Enums;
using VelvoRia.Utils;
using VelvoRia.Core.Comunes;

namespace VelvoRia.Core.Instances
{
	/// <summary>
	/// Implements a Local Core Facade
	/// </summary>
	internal partial class LocalCoreFacade: MarshalByRefObject, ICore, IDisposable
	{

		#region Archivos de Obra



		#region ArchivoObra

		/// <summary>
		/// The bUpdate flag goes straight to the obra controller, and the LockingResult it returns
		/// is passed back without inspection, so the lock rules live entirely in that controller.
		/// </summary>
		public LockingResult lockObraBCtl(ObraBCtl obra, bool bUpdate)
		{
			return getObraController().lockObraBCtl(obra, bUpdate);
		}

		#region Archivo Obra

		public ArchivoObra createArchivoObra()
		{
			// Any default values on the new ArchivoObra come from the controller; nothing is set
			// here before it is returned.
			return getObraController().createArchivoObra();
		}

		public bool existsArchivoObra(string codObra, long idArchivo)
		{
			// A file is identified by the pair codObra and idArchivo, the same key pair that
			// readArchivoObra takes.
			return getObraController().existsArchivoObra(codObra, idArchivo);
		}

		public ArchivoObra readArchivoObra(string codObra, long idArchivo)
		{
			return getObraController().readArchivoObra(codObra, idArchivo);
		}

		public void updateArchivoObra(ArchivoObra archivoObra)
		{
			// The facade does not choose between update and write; the caller's choice of method
			// selects the controller path.
			getObraController().updateArchivoObra(archivoObra);
		}

		public void updateArchivoObraBCtl(ArchivoObra archivoObra)
		{
			// This routes to the controller's BCtl update, which is a different method from
			// updateArchivoObra, so picking the wrong facade method silently takes the other path.
			getObraController().updateArchivoObraBCtl(archivoObra);
		}

		public void writeArchivoObra(ArchivoObra archivoObra)
		{
			// The write path is kept apart from the update paths above; whether a row already
			// exists is not checked here.
			getObraController().writeArchivoObra(archivoObra);
		}
		
		public void writeArchivoObraBCtl(ArchivoObra archivoObra)
		{
			// This is the BCtl counterpart of writeArchivoObra and maps to its own controller
			// method.
			getObraController().writeArchivoObraBCtl(archivoObra);
		}		

		public void deleteArchivoObra(ArchivoObra archivoObra)
		{
			// Unlike the exists and read methods, deletion takes the whole object rather than the
			// codObra and idArchivo pair.
			getObraController().deleteArchivoObra(archivoObra);
		}

		public LockingResult lockArchivoObra(ArchivoObra archivoObra, bool bUpdate)
		{
			// The lock request is forwarded with bUpdate unchanged, and the controller's
			// LockingResult is returned as is.
			return getObraController().lockArchivoObra(archivoObra, bUpdate);
		}

		#endregion

		public BusinessContainer<ArchivoObra> readArchivosObra(string codObra)
		{
			// This returns the controller's container of every file for codObra. There is no
			// filtering or paging at this level.
			return getObraController().readArchivosObra(codObra);
		}
        
        public BusinessContainer<ArchivoObra> readArchivosObraByTipo(string codObra, bool imagen)
        {
            // The imagen flag is the only filter passed on, so the caller gets whichever set of
            // files the controller selects for true or false.
            return getObraController().readArchivosObraByTipo(codObra,imagen);
        }

        public BusinessContainer<ArchivoObra> ReadProyectoArchivoByCodigoAndTipo(string codigo,string tipo)
        {
            // This keys on codigo and tipo strings instead of codObra and idArchivo, but it still
            // returns ArchivoObra items from the same obra controller.
            return getObraController().ReadProyectoArchivoByCodigoAndTipo(codigo, tipo);
        }

		public List<string> deleteArchivosObraImagen(string codObra, List<string> listaIds)
		{
			// The id list goes to the controller unfiltered, and the returned string list comes
			// back without being inspected.
			return getObraController().deleteArchivosObraImagen(codObra, listaIds);
		}

		#endregion

		#region Nivel de Obra
		#region Nivel Obra

		public NivelObra createNivelObra()
		{
			// A new NivelObra is created by the obra controller, which also serves every file
			// method above.
			return getObraController().createNivelObra();
		}

		public bool existsNivelObra(string codObra, int nroNivel)
		{
			// Levels are keyed by codObra plus an integer nroNivel, whereas files use a long id.
			return getObraController().existsNivelObra(codObra, nroNivel);
		}

		public NivelObra readNivelObra(string codObra, int nroNivel)
		{
			// This takes the same codObra and nroNivel key as existsNivelObra, so both look up the
			// same level.
			return getObraController().readNivelObra(codObra, nroNivel);
		}

		/// <summary>
		/// Read Niveles
		/// </summary>
		/// <returns></returns>
		public BusinessContainer<NivelObra> readNivelesObra(string codObra)
		{
			// All levels for codObra come back in one BusinessContainer built by the controller.
			return getObraController().readNivelesObra(codObra);
		}

		public void updateNivelObra(NivelObra nivelObra)
		{
			// The update is forwarded as is; a separate writeNivelObra exists for the write path.
			getObraController().updateNivelObra(nivelObra);
		}

		public void writeNivelObra(NivelObra nivelObra)
		{
			getObraController().writeNivelObra(nivelObra);
		}

		public void deleteNivelObra(NivelObra nivelObra)
		{
			// Deletion takes the NivelObra object, not the codObra and nroNivel key.
			getObraController().deleteNivelObra(nivelObra);
		}

		public LockingResult lockNivelObra(NivelObra nivelObra, bool bUpdate)
		{
			// Level locking follows the same bUpdate and LockingResult contract as the file locks
			// above.
			return getObraController().lockNivelObra(nivelObra, bUpdate);
		}

		#endregion

		#endregion
		#endregion

		#region ParDesUnion

		public ParDesUnionController getParDesUnionController()
		{
			// This getter sets the pattern used by every lazy getter here. The key string appears
			// three times and must be identical in all three places, otherwise the cached instance
			// is never found.
			if(controllersInstances.Contains("ParDesUnionController"))
			{
				// The cast requires the cached value to be a ParDesUnionController. Any other
				// object stored under this key would raise InvalidCastException here.
				return (ParDesUnionController)controllersInstances["ParDesUnionController"];
			}

			// The controller is built from the shared dataBaseAccess and commonAttributes, so it
			// works on the same connection and context as every other controller of this facade.
			ParDesUnionController newController = new ParDesUnionController(dataBaseAccess,commonAttributes);
			
			// Storing the instance means each later call returns this same object, giving one
			// ParDesUnionController per facade.
			controllersInstances.Add("ParDesUnionController",newController);

			return newController;
		}

		public ParDesUnion createParDesUnion()
		{
			return getParDesUnionController().createParDesUnion();
		}

		public BusinessContainer<ParDesUnion> readParDesUnion(string searchText, int rows)
		{
			// With a string and an int, this overload treats the string as search text and rows as
			// the row limit.
			return getParDesUnionController().readParDesUnion(searchText, rows);
		}
		public BusinessContainer<ParDesUnion> readParDesUnion(string ObrCod, string TPreCod, string ParDesCod)
		{
			// With three strings, the call binds to this overload, which passes ObrCod, TPreCod
			// and ParDesCod as separate codes.
			return getParDesUnionController().readParDesUnion(ObrCod, TPreCod, ParDesCod);
		}

		#endregion

		#region ParteDeMaquinaria

		public ParteDeMaquinariaController getParteDeMaquinariaController()
		{
			// This uses the same lazy cache pattern under its own key, so a single
			// ParteDeMaquinariaController serves every machinery method below.
			if(controllersInstances.Contains("ParteDeMaquinariaController"))
			{
				return (ParteDeMaquinariaController)controllersInstances["ParteDeMaquinariaController"];
			}

			ParteDeMaquinariaController newController = new ParteDeMaquinariaController(dataBaseAccess,commonAttributes);
			
			controllersInstances.Add("ParteDeMaquinariaController",newController);

			return newController;
		}

		public ParteDeMaquinaria createParteDeMaquinaria()
		{
			return getParteDeMaquinariaController().createParteDeMaquinaria();
		}

		public bool existsParteDeMaquinaria(DateTime piFech, Int32 piConLin)
		{
			// A machinery entry is keyed by a date plus an Int32 line counter, the same pair used
			// by read and the key-based delete.
			return getParteDeMaquinariaController().existsParteDeMaquinaria(piFech, piConLin);
		}

		public ParteDeMaquinaria readParteDeMaquinaria(DateTime piFech, Int32 piConLin)
		{
			return getParteDeMaquinariaController().readParteDeMaquinaria(piFech, piConLin);
		}

		public void updateParteDeMaquinaria(ParteDeMaquinaria partesI1)
		{
			getParteDeMaquinariaController().updateParteDeMaquinaria(partesI1);
		}

		public void writeParteDeMaquinaria(ParteDeMaquinaria partesI1)
		{
			getParteDeMaquinariaController().writeParteDeMaquinaria(partesI1);
		}

		public void deleteParteDeMaquinaria(DateTime piFech, Int32 piConLin)
		{
			// There are two delete overloads. This one takes the date and line key, while the next
			// one takes the loaded object; both go to the controller unchanged.
			getParteDeMaquinariaController().deleteParteDeMaquinaria(piFech, piConLin);
		}
		public void deleteParteDeMaquinaria(ParteDeMaquinaria partesI1)
		{
			getParteDeMaquinariaController().deleteParteDeMaquinaria(partesI1);
		}

		public LockingResult lockParteDeMaquinaria(ParteDeMaquinaria partesI1, bool bUpdate)
		{
			return getParteDeMaquinariaController().lockParteDeMaquinaria(partesI1,bUpdate);
		}

		public BusinessContainer<ParteDeMaquinaria> readParteDeMaquinaria(string searchText, int rows)
		{
			// Overload choice depends on the second argument's type. readParteDeMaquinaria("x",
			// 10) binds here as search text and rows, while readParteDeMaquinaria("x", "10") binds
			// to the sObra and sUnitario overload below.
			return getParteDeMaquinariaController().readParteDeMaquinaria(searchText, rows);
		}

		public BusinessContainer<ParteDeMaquinaria> readParteDeMaquinaria(string sObra, string sUnitario)
		{
			// Both string arguments are forwarded as sObra and sUnitario to the controller's
			// matching overload.
			return getParteDeMaquinariaController().readParteDeMaquinaria(sObra, sUnitario);
		}

		public BusinessContainer<ParteDeMaquinaria> readParteDeMaquinariaObra(string sObrCod, string TPreCod, string sCapCod, string sDesCod, DateTime fechaIni, DateTime fechaFin, string tipoCosto)
		{
			// With sCapCod and sDesCod included, this seven-argument form returns the matching
			// entries as a container.
			return getParteDeMaquinariaController().readParteDeMaquinariaObra(sObrCod, TPreCod, sCapCod, sDesCod, fechaIni, fechaFin, tipoCosto);
		}

		public decimal readParteDeMaquinariaObra(string sObrCod, string sTPreCod, DateTime fechaIni, DateTime fechaFin, string tipoCosto)
		{
			// The five-argument form has the same name but no sCapCod or sDesCod and returns a
			// single decimal, so the two are told apart by argument count and return type.
			return getParteDeMaquinariaController().readParteDeMaquinariaObra(sObrCod, sTPreCod, fechaIni, fechaFin, tipoCosto);
		}

		public decimal getGastoEstructN2PartesMaq(string codN1, string codN2, DateTime fechaIni, DateTime fechaFin)
		{
			// The decimal comes from the controller for the codN1 and codN2 pair within fechaIni
			// to fechaFin.
			return getParteDeMaquinariaController().getGastoEstructN2PartesMaq(codN1, codN2,fechaIni,fechaFin);
		}

		public string[][] getKeysParteDeMaquinaria()
		{
			// The jagged string array is passed through, so its row and column layout is set by
			// the controller.
			return getParteDeMaquinariaController().getKeysParteDeMaquinaria();
		}

        	public  System.Collections.ArrayList getIngresosInmovilizado(string codCentroCostos, DateTime fechaIni, DateTime fechaFin, string empresaCC)
        	{
            		// The result is an untyped ArrayList, so callers must cast each element to
            		// whatever type the controller put in it.
            		return getParteDeMaquinariaController().getIngresosInmovilizado(codCentroCostos, fechaIni, fechaFin,empresaCC);
        	}

		public System.Collections.ArrayList getPartesMaquinaria(string tipoCentroCostos, string codCentroCostos, DateTime fechaIni, DateTime fechaFin, string empresaCC)
		{
		    // This also returns an untyped ArrayList. It adds tipoCentroCostos in front of the
		    // same parameters that getIngresosInmovilizado takes.
		    return getParteDeMaquinariaController().getPartesMaquinaria(tipoCentroCostos, codCentroCostos, fechaIni, fechaFin, empresaCC);
		}
		#endregion

		#region ParteTrabajador

			#region Orathor

		public ParteTrabajadorController getParteTrabajadorController()
		{
			// One ParteTrabajadorController is cached here and shared by the Orathor, BCtl, Nodo,
			// Siame and chart methods, so all of them see the same controller instance.
			if(controllersInstances.Contains("ParteTrabajadorController"))
			{
				return (ParteTrabajadorController)controllersInstances["ParteTrabajadorController"];
			}
			ParteTrabajadorController newController = new ParteTrabajadorController(dataBaseAccess,commonAttributes);
			
			controllersInstances.Add("ParteTrabajadorController",newController);

			return newController;
		}

		public ParteTrabajadorOrathor createParteTrabajadorOrathor()
		{
			return getParteTrabajadorController().createParteTrabajadorOrathor();
		}

		public bool existsParteTrabajadorOrathor(DateTime pFech, Int32 pContLin)
		{
			// Orathor entries use the same date plus Int32 line key shape as machinery entries.
			return getParteTrabajadorController().existsParteTrabajadorOrathor(pFech, pContLin);
		}

		public ParteTrabajadorOrathor readParteTrabajadorOrathor(DateTime pFech, Int32 pContLin)
		{
			return getParteTrabajadorController().readParteTrabajadorOrathor(pFech, pContLin);
		}

		public void updateParteTrabajadorOrathor(ParteTrabajadorOrathor partra)
		{
			getParteTrabajadorController().updateParteTrabajadorOrathor(partra);
		}

		public void writeParteTrabajadorOrathor(ParteTrabajadorOrathor partra)
		{
			getParteTrabajadorController().writeParteTrabajadorOrathor(partra);
		}

		public void deleteParteTrabajadorOrathor(DateTime pFech, Int32 pContLin)
		{
			// This key-based delete sits beside an object-based overload; which one runs depends
			// only on the argument type.
			getParteTrabajadorController().deleteParteTrabajadorOrathor(pFech, pContLin);
		}
		public void deleteParteTrabajadorOrathor(ParteTrabajadorOrathor partra)
		{
			getParteTrabajadorController().deleteParteTrabajadorOrathor(partra);
		}

		public LockingResult lockParteTrabajadorOrathor(ParteTrabajadorOrathor partra, bool bUpdate)
		{
			return getParteTrabajadorController().lockParteTrabajadorOrathor(partra,bUpdate);
		}

		public BusinessContainer<ParteTrabajadorOrathor> readParteTrabajadorOrathor(string sObra, string sUnitario)
		{
			// Two strings select this container read, not the key read with a DateTime and an
			// Int32.
			return getParteTrabajadorController().readParteTrabajadorOrathor(sObra, sUnitario);
		}

		public BusinessContainer<ParteTrabajadorOrathor> readParteTrabajadorOrathorObra(string sObrCod, string TPreCod, string sCapCod, string sDesCod, DateTime fechaIni, DateTime fechaFin, string tipoCosto)
		{
			// The seven-argument overload returns matching Orathor entries, while the
			// five-argument one below returns a decimal.
			return getParteTrabajadorController().readParteTrabajadorOrathorObra(sObrCod, TPreCod, sCapCod, sDesCod, fechaIni, fechaFin, tipoCosto);
		}

		public decimal readParteTrabajadorOrathorObra(string sObrCod, string sTPreCod, DateTime fechaIni, DateTime fechaFin, string tipoCosto)
		{
			// This mirrors readParteDeMaquinariaObra: the same parameter list and a decimal
			// result, but it goes to the worker controller.
			return getParteTrabajadorController().readParteTrabajadorOrathorObra(sObrCod, sTPreCod, fechaIni, fechaFin, tipoCosto);
		}

		public decimal getGastoEstructN2PartesTrab(string codN1, string codN2, DateTime fechaIni, DateTime fechaFin)
		{
			// This is the worker counterpart of getGastoEstructN2PartesMaq and takes the same
			// codN1, codN2 and date range.
			return getParteTrabajadorController().getGastoEstructN2PartesTrab(codN1, codN2,fechaIni,fechaFin);
		}

			#endregion

          #region BCtl

		public ParteTrabajadorBCtl createParteTrabajadorBCtl()
		{
			// BCtl entries are created by the same cached controller that serves the Orathor
			// methods.
			return getParteTrabajadorController().createParteTrabajadorBCtl();
		}

		public bool existsParteTrabajadorBCtl(DateTime pFech, Int32 pContLin)
		{
			// The BCtl existence check uses the same date and line key shape as the Orathor one
			// but calls a separate controller method.
			return getParteTrabajadorController().existsParteTrabajadorBCtl(pFech, pContLin);
		}

		public void updateParteTrabajadorBCtl(ParteTrabajadorBCtl partra)
		{
			getParteTrabajadorController().updateParteTrabajadorBCtl(partra);
		}

		public void writeParteTrabajadorBCtl(ParteTrabajadorBCtl partra)
		{
			getParteTrabajadorController().writeParteTrabajadorBCtl(partra);
		}

		public void deleteParteTrabajadorBCtl(DateTime pFech, Int32 pContLin)
		{
			// The key-based and object-based deletes exist for BCtl as they do for Orathor.
			getParteTrabajadorController().deleteParteTrabajadorBCtl(pFech, pContLin);
		}
		public void deleteParteTrabajadorBCtl(ParteTrabajadorBCtl partra)
		{
			getParteTrabajadorController().deleteParteTrabajadorBCtl(partra);
		}

		public LockingResult lockParteTrabajadorBCtl(ParteTrabajadorBCtl partra, bool bUpdate)
		{
			return getParteTrabajadorController().lockParteTrabajadorBCtl(partra, bUpdate);
		}
		public BusinessContainer<ParteTrabajadorBCtl> readParteTrabajadorBCtl()
		{
			// The no-argument overload applies no filter on the facade side; the overload with a
			// date below adds one.
			return getParteTrabajadorController().readParteTrabajadorBCtl();
		}
        public BusinessContainer<ParteTrabajadorBCtl> readParteTrabajadorBCtl(DateTime fecha)
        {
            return getParteTrabajadorController().readParteTrabajadorBCtl(fecha);
        }
        public int countParteTrabajadorBCtlAgrupado(DateTime fechaInicio, DateTime fechaFin, ParteTrabajadorBCtl trabajador, string cCostos)
        {
            // This returns a plain int count for the date range, the trabajador object and
            // cCostos.
            return getParteTrabajadorController().countParteTrabajadorBCtlAgrupado(fechaInicio, fechaFin, trabajador, cCostos);
        }
        public BusinessReadResult<ParteTrabajadorBCtl> processCountParteTrabajadorBCtlAgrupado(DateTime fechaInicio, DateTime fechaFin, ParteTrabajadorBCtl trabajador, string cCostos)
        {
            // It takes the same four parameters as countParteTrabajadorBCtlAgrupado but returns a
            // BusinessReadResult instead of an int.
            return getParteTrabajadorController().processCountParteTrabajadorBCtlAgrupado(fechaInicio, fechaFin, trabajador, cCostos);
        }
        public int countParteTrabajadorBCtl(DateTime fechaInicio, DateTime fechaFin, ParteTrabajadorBCtl trabajador, string cCostos)
        {
            // This is the ungrouped count, with the same parameters as the grouped one.
            return getParteTrabajadorController().countParteTrabajadorBCtl(fechaInicio, fechaFin, trabajador, cCostos);
        }
        public string[][] readParteTrabajadorDataByFilter(string searchText, int rows)
        {
            // The search text and row limit are passed through, and a jagged string array comes
            // back rather than entity objects.
            return getParteTrabajadorController().readParteTrabajadorDataByFilter(searchText, rows);
        }
        public BusinessContainer<ParteTrabajadorBCtl> readInformePartesDeTrabajo(DateTime fechaInicio, DateTime fechaFin, string trabajador,
                                                               string tipoUnidad, string tipoHora, string cCostos, string descCCosto,int begin, int end)
        {
            // The begin and end values are passed to the controller with the seven filters, so any
            // range limiting happens there.
            return getParteTrabajadorController().readInformePartesDeTrabajo(fechaInicio, fechaFin, trabajador, tipoUnidad, tipoHora, cCostos, descCCosto, begin,end);
        }
        public int countInformePartesDeTrabajo(DateTime fechaInicio, DateTime fechaFin, string trabajador,
                                                               string tipoUnidad, string tipoHora, string cCostos, string descCCosto)
        {
            // This takes the same seven filters as readInformePartesDeTrabajo, without begin and
            // end, and returns a count.
            return getParteTrabajadorController().countInformePartesDeTrabajo(fechaInicio, fechaFin, trabajador, tipoUnidad, tipoHora, cCostos, descCCosto);
        }

        #region Graficos

        public BusinessContainer<NodoDatosGrafico> readHorasTrabajadorPorTipoGrafico(int codTrabajador)
        {
            // Chart reads take an int codTrabajador rather than the ParteTrabajadorBCtl object
            // used by the count methods.
            return getParteTrabajadorController().readHorasTrabajadorPorTipoGrafico(codTrabajador);
        }

        public BusinessContainer<NodoDatosGrafico> readHorasTrabajadorPorTipoMesGrafico(int codTrabajador)
        {
            // This takes the same int key as the previous chart read but calls a separate
            // controller query.
            return getParteTrabajadorController().readHorasTrabajadorPorTipoMesGrafico(codTrabajador);
        }

        public BusinessContainer<NodoDatosGrafico> readHorasPorProyectoMesGrafico(int codTrabajador)
        {
            // This also takes only codTrabajador, and its node data comes from the controller
            // unchanged.
            return getParteTrabajadorController().readHorasPorProyectoMesGrafico(codTrabajador);
        }

        #endregion

        #endregion

         #region Nodo ParteTrabajador
		public NodoParteTrabajador createNodoParteTrabajador()
		{
			// Nodo entries are created by the shared worker controller rather than by a controller
			// of their own.
			return getParteTrabajadorController().createNodoParteTrabajador();
		}

		public LockingResult lockNodoParteTrabajador(NodoParteTrabajador partra, bool bUpdate)
		{
			return getParteTrabajadorController().lockNodoParteTrabajador(partra, bUpdate);
		}

        public BusinessContainer<NodoParteTrabajador> readNodosPartesTrabajadorBCtl(DateTime fechaInicio, DateTime fechaFin, 
                            ParteTrabajadorBCtl trabajador,string cCosto, int begin, int end)
        {
            // The begin and end values go through with the date range, trabajador and cCosto, and
            // a container is returned.
            return getParteTrabajadorController().readNodosPartesTrabajadorBCtl(fechaInicio,fechaFin,trabajador,cCosto, begin, end);
        }

        public BusinessReadResult<NodoParteTrabajador> processReadNodosPartesTrabajadorBCtl(DateTime fechaInicio, DateTime fechaFin, ParteTrabajadorBCtl trabajador, string cCosto, int begin, int end)
        {
            // This has the same parameters as readNodosPartesTrabajadorBCtl but returns a
            // BusinessReadResult.
            return getParteTrabajadorController().processReadNodosPartesTrabajadorBCtl(fechaInicio, fechaFin, trabajador, cCosto, begin, end);
        }

        public BusinessResult processSaveNodoParteTrabajador(NodoParteTrabajador nodoParteTrabajador)
		{
            // The process form returns a BusinessResult, while writeNodoParteTrabajador below
            // returns void; each maps to its own controller method.
            return getParteTrabajadorController().processSaveNodoParteTrabajador(nodoParteTrabajador);
		}
		public void writeNodoParteTrabajador(NodoParteTrabajador nodoAConfirmar)
		{
			// This is a void write of the node, separate from processSaveNodoParteTrabajador.
			getParteTrabajadorController().writeNodoParteTrabajador(nodoAConfirmar);
		}
	    public BusinessResult processDeleteNodoParteTrabajador(NodoParteTrabajador nodoParteTrabajador)
		{
			// The process form of deletion returns a BusinessResult from the controller.
			return getParteTrabajadorController().processDeleteNodoParteTrabajador(nodoParteTrabajador);
		}
		public void deleteNodoParteTrabajador(NodoParteTrabajador nodoParteTrabajador)
		{
			// This is a void delete, separate from processDeleteNodoParteTrabajador.
			getParteTrabajadorController().deleteNodoParteTrabajador(nodoParteTrabajador);
		}
		public void updateNodoParteTrabajador(NodoParteTrabajador nodoAConfirmar)
		{
			 // This is a void update with no result returned to the caller.
			 getParteTrabajadorController().updateNodoParteTrabajador(nodoAConfirmar);
		}
		

		public NodoParteTrabajador completeNodoParteTrabajador(NodoParteTrabajador trabajador)
		{
			// The returned node comes from the controller and may or may not be the same object
			// that was passed in.
			return getParteTrabajadorController().completeNodoParteTrabajador(trabajador);
		}
        #endregion
		#endregion

			#region Siame

        public System.Collections.ArrayList getIngresosTrabajador(string codCentroCostos, DateTime fechaIni, DateTime fechaFin, string empresaCC)
        {
            // This is the worker counterpart of getIngresosInmovilizado, taking the same
            // parameters and returning an untyped ArrayList.
            return getParteTrabajadorController().getIngresosTrabajador(codCentroCostos, fechaIni, fechaFin, empresaCC);
        }

        public System.Collections.ArrayList getPartesTrabajadores(string tipoCentroCostos, string codCentroCostos, DateTime fechaIni, DateTime fechaFin, string empresaCC)
        {
            // This takes the same parameters as getPartesMaquinaria but goes to the worker
            // controller.
            return getParteTrabajadorController().getPartesTrabajadores(tipoCentroCostos, codCentroCostos, fechaIni, fechaFin, empresaCC);
        }
			#endregion

		#region PediLin

		public PediLinController getPediLinController()
		{
			// This uses the same lazy cache pattern, keyed by "PediLinController".
			if(controllersInstances.Contains("PediLinController"))
			{
				return (PediLinController)controllersInstances["PediLinController"];
			}

			PediLinController newController = new PediLinController(dataBaseAccess,commonAttributes);
			
			controllersInstances.Add("PediLinController",newController);

			return newController;
		}
		
		public BusinessContainer<PediLin> getPediLinbyUnitario(string sObra, string sUnitario)
		{
			// These three reads narrow step by step: this one by sObra and sUnitario, the next
			// adds sCapitulo, and the last adds sDescomp and sContrato.
			return getPediLinController().getPediLinbyUnitario(sObra, sUnitario);
		}

		public BusinessContainer<PediLin> getPediLinbyCapitulo(string sObra, string sUnitario, string sCapitulo)
		{
			return getPediLinController().getPediLinbyCapitulo(sObra, sUnitario, sCapitulo);
		}

		public BusinessContainer<PediLin> getPediLinbyUnidadObra(string sObra, string sUnitario, string sCapitulo, string sDescomp, string sContrato)
		{
			// This is the narrowest PediLin read, with all five codes passed to the controller.
			return getPediLinController().getPediLinbyUnidadObra(sObra, sUnitario, sCapitulo, sDescomp, sContrato);
		}
		#endregion

		#region Presupuesto

		public PresupuestoController getPresupuestoController()
		{
			// One PresupuestoController is cached here and serves every presupuesto method below,
			// including the BCtl ones.
			if(controllersInstances.Contains("PresupuestoController"))
			{
				return (PresupuestoController)controllersInstances["PresupuestoController"];
			}

			PresupuestoController newController = new PresupuestoController(dataBaseAccess,commonAttributes);
			
			controllersInstances.Add("PresupuestoController",newController);

			return newController;
		}

		public EstadoImportarBC3 importarPresupuestoBC3(string sPath, string sObrCod, string sTPreCod, string sUsuario, string sEmpresa, bool bImportarACosto, int iCantDecimales, int iImporteDecimales)
		{
			// The two decimal counts and bImportarACosto are passed straight through, and the
			// EstadoImportarBC3 result is returned to the caller.
			return getPresupuestoController().importarPresupuestoBC3(sPath, sObrCod, sTPreCod, sUsuario, sEmpresa, bImportarACosto, iCantDecimales, iImporteDecimales);
		}

		public EstadoImportarBC3 importarPresupuestoBC3_BC(string path, string sObrCod, string sTPreCod, string sUsuario, string sEmpresa, bool bImportarACosto, int iCantDecimales, int iImporteDecimales)
		{
			// This has the same parameter list as importarPresupuestoBC3 but calls the
			// controller's _BC variant.
			return getPresupuestoController().importarPresupuestoBC3_BC(path, sObrCod, sTPreCod, sUsuario, sEmpresa, bImportarACosto, iCantDecimales, iImporteDecimales);
		}



				
		/// <summary>
		/// Metodo que llama al trait de exportación a BC3 dado el fichero
		/// de salida
		/// </summary>
		/// <param name="sPath"></param>
		/// <param name="sObrCod"></param>
		/// <param name="sTPreCod"></param>
		public void exportarPresupuestoBC3(string sPath, String sObrCod, String sTPreCod)
		{
			// Three arguments select this overload, which passes sPath so the controller writes
			// the output.
			getPresupuestoController().exportarPresupuestoBC3(sPath, sObrCod, sTPreCod);
		}

		/// <summary>
		/// Metodo que llama al trait de exportación a BC3 y
		/// devuelve un array de bytes con el contenido del fichero BC3 
		/// </summary>
		/// <param name="sObrCod"></param>
		/// <param name="sTPreCod"></param>
		public byte[] exportarPresupuestoBC3(String sObrCod, String sTPreCod)
		{
			// Two arguments select this overload, which returns the exported content as a byte
			// array instead of writing to a path.
			return getPresupuestoController().exportarPresupuestoBC3(sObrCod,sTPreCod);
		}

		
		/// <summary>
		/// Metodo que llama al trait de obtención de venta de 
		/// de un presupuesto.
		/// </summary>
		/// <param name="sObra"></param>
		/// <param name="sPresupuesto"></param>
		/// <returns></returns>
		public decimal getTotalVentaPresupuesto(string sObra, string sPresupuesto)
		{
			// The decimal total is computed by the controller from sObra and sPresupuesto.
			return getPresupuestoController().getTotalVentaPresupuesto(sObra, sPresupuesto);
		}
		
		/// <summary>
		/// Metodo que llama al trait de reconvertisor de costo a
		/// venta de un presupuesto
		/// </summary>
		/// <param name="sObra"></param>
		/// <param name="sPresupuesto"></param>
		public void convertirAVentaPresupuesto(string sObra, string sPresupuesto)
		{
			// This is a void call, so the caller gets no result from the conversion.
			getPresupuestoController().convertirAVentaPresupuesto(sObra, sPresupuesto);
		}

		public Presupuesto createPresupuesto()
		{
			return getPresupuestoController().createPresupuesto();
		}
		public bool existsObraPres(string obrCod, string tPreCod)
		{
			// A presupuesto is keyed by obrCod and tPreCod.
			return getPresupuestoController().existsObraPres(obrCod,tPreCod);
		}
		public void deletePresupuesto(Presupuesto presupuesto)
		{
			getPresupuestoController().deletePresupuesto(presupuesto);
		}
		public Presupuesto readObraPres(string obrCod, string tPreCod)
		{
			// The two-key read uses the same obrCod and tPreCod pair as existsObraPres.
			return getPresupuestoController().readObraPres(obrCod, tPreCod);
		}
		public Presupuesto readObraPres(string obrCod)
		{
			// The one-argument overload gives only obrCod, so which presupuesto comes back is
			// decided by the controller.
			return getPresupuestoController().readObraPres(obrCod);
		}
		public Presupuesto readObraPresCertificacion(string obrCod)
		{
			// This is a separate obrCod-only read that calls a different controller method from
			// readObraPres(obrCod).
			return getPresupuestoController().readObraPresCertificacion(obrCod);
		}
		public BusinessContainer<Presupuesto> readAllPresupuestosObra(string obrCod)
		{
			// All presupuestos for obrCod come back in one container.
			return getPresupuestoController().readAllPresupuestosObra(obrCod);
		}
		public void updateObraPres(Presupuesto presupuesto)
		{
			getPresupuestoController().updateObraPres(presupuesto);
		}
		public void deletePresupuestoObraInternal(string codObra, string codPres)
		{
			// The internal delete takes two codes, whereas deletePresupuesto takes the object.
			getPresupuestoController().deletePresupuestoObraInternal(codObra, codPres);
		}
		public void writePresupuestoObraInternal(Presupuesto presupuesto)
		{
			// The internal write takes the whole presupuesto object.
			getPresupuestoController().writePresupuestoObraInternal(presupuesto);
		}
		public void updatePresupuestoObraInternal(Presupuesto presupuesto)
		{
			// The internal update calls a controller method separate from updateObraPres.
			getPresupuestoController().updatePresupuestoObraInternal(presupuesto);
		}
		public LockingResult lockObraPres(Presupuesto presupuesto, bool bUpdate)
		{
			// Presupuesto locking follows the same bUpdate and LockingResult contract used
			// throughout this facade.
			return getPresupuestoController().lockObraPres(presupuesto, bUpdate);
		}

		public Int32 getDecimalesCalculoCostoPresupuesto(string sObra, string sPresupuesto)
		{
			// This returns an Int32 decimal count for the given sObra and sPresupuesto.
			return getPresupuestoController().getDecimalesCalculoCostoPresupuesto(sObra, sPresupuesto);
		}

		public Int32 getDecimalesCantidadPresupuesto(string sObra, string sPresupuesto)
		{
			// This is the cantidad counterpart of getDecimalesCalculoCostoPresupuesto, with the
			// same key pair.
			return getPresupuestoController().getDecimalesCantidadPresupuesto(sObra, sPresupuesto);
		}
		/// <summary>
		/// Devuelve decimales de costo usados en un presupuesto
		/// </summary>
		/// <param name="sObra"></param>
		/// <param name="sPresupuesto"></param>
		/// <returns></returns>
		public Int32 getDecimalesPCostoPresupuesto(string sObra, string sPresupuesto)
		{
			// The facade name carries a P that the controller method name lacks, so this calls
			// getDecimalesCostoPresupuesto.
			return getPresupuestoController().getDecimalesCostoPresupuesto(sObra, sPresupuesto);
		}

		public Int32 getDecimalesCalculoVentaPresupuesto(string sObra, string sPresupuesto)
		{
			// This is the venta counterpart of getDecimalesCalculoCostoPresupuesto.
			return getPresupuestoController().getDecimalesCalculoVentaPresupuesto(sObra, sPresupuesto);
		}
/// <summary>
/// Devuelve decimales de venta usados en un presupuesto
/// </summary>
/// <param name="sObra"></param>
/// <param name="sPresupuesto"></param>
/// <returns></returns>
		public Int32 getDecimalesPVentaPresupuesto(string sObra, string sPresupuesto)
		{
			// Like the coste variant, this maps to the controller's getDecimalesVentaPresupuesto,
			// whose name has no P.
			return getPresupuestoController().getDecimalesVentaPresupuesto(sObra, sPresupuesto);
		}

/// <summary>
/// Recalcula totales Presupuesto (coste y venta)
/// </summary>
/// <param name="sObra"></param>
/// <param name="sPresupuesto"></param>
		public void recalcularTotalesPresupuesto(string sObra, string sPresupuesto)
		{
			// The recalculation is void; callers re-read the presupuesto to see the new totals.
			getPresupuestoController().recalcularTotalesPresupuesto(sObra, sPresupuesto);
		}

        #region Causación
        public bool existsPresupuestoBCtl(PresupuestoBCtl presupuesto)
        {
            // BCtl existence is checked from the object itself rather than from code strings.
            return getPresupuestoController().existsPresupuestoBCtl(presupuesto);
        }
        /// <summary>
        /// Crea un presupuesto de causación</summary>
        /// <param name="presupuesto"></param>
        public void writePresupuestoBCtl(PresupuestoBCtl presupuesto)
        {
            // The write is forwarded as is, with no prior existsPresupuestoBCtl check.
            getPresupuestoController().writePresupuestoBCtl(presupuesto);
        }

        /// <summary>
        /// Modifica un presupuesto de causación</summary>
        /// <param name="presupuesto"></param>
        public void updatePresupuestoBCtl(PresupuestoBCtl presupuesto)
        {
            // The update goes to the controller with no result returned.
            getPresupuestoController().updatePresupuestoBCtl(presupuesto);
        }

        /// <summary>
        /// Elimina un presupuesto de causación</summary>
        /// <param name="presupuesto"></param>
        public void deletePresupuestoBCtl(PresupuestoBCtl presupuesto)
        {
            // The delete takes the object and returns nothing.
            getPresupuestoController().deletePresupuestoBCtl(presupuesto);
        }

        /// <summary>
        /// Count presupuestos de causación por obra limitados por un texto
        /// </summary>
        /// <param name="sObra">Código de obra</param>
        /// <param name="searchText"></param>
        /// <returns>Número de resultados</returns>
        public int countPresupuestosBCtlByFilter(string sObra, string searchText)
        {
            // This returns the count for the same kind of filter that
            // processReadPresupuestoBCtlByFilter uses to read.
            return getPresupuestoController().countPresupuestosBCtlByFilter(sObra, searchText);
        }
        /// <summary>
        /// Lee presupuestos de causación por obra limitados por un texto
        /// </summary>
        /// <param name="projectId">Código de obra</param>
        /// <param name="searchText">Texto a buscar</param>
        public BusinessReadResult<PresupuestoBCtl> processReadPresupuestoBCtlByFilter(string projectId, string searchText)
        {
            // The projectId parameter is forwarded in the obra position, matching sObra in
            // countPresupuestosBCtlByFilter.
            return getPresupuestoController().processReadPresupuestoBCtlByFilter(projectId, searchText);
        }


        #endregion








		#endregion

	}
}
