/*
 * Exposes the cost-analysis, cost-estimate, stock, pending-cost, deviation and
 * certification-evolution operations of the ICore interface by forwarding each call, with its
 * arguments unchanged and in the same order, to a controller and returning that controller's
 * result. Controllers come from get...Controller methods that look up a string key in
 * controllersInstances and, on the first request, build the controller from the facade's
 * dataBaseAccess and commonAttributes and store it under that key. Later requests get the stored
 * instance back, so every forwarding method that goes through the same getter shares one
 * controller and any state it holds. The forwarding methods do not check arguments or catch
 * exceptions, so null, empty or unknown codes and failures reach the caller exactly as the
 * controller produces them.
 */
using System;

using VelvoRia.Core.PresupuestosObra;

using VelvoRia.Persistence.Access;

using VelvoRia.Utils.Enums;
using VelvoRia.Core.PresupuestosObra.Informes;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.PresupuestosObra.Obras;

namespace VelvoRia.Core.Instances
{
  partial class LocalCoreFacade : System.MarshalByRefObject, ICore, System.IDisposable
  {
    #region Method(s)
    #region Propiedades y métodos de la interface ICORE

    /// <summary>
    /// Returns global-level nodes for a detailed node. The caller passes a NodoAnalisisDetallado
    /// and gets back a container of NodoAnalisisGlobal. FechaInicio and FechaFin are handed over
    /// without checking that the start comes before the end, so a reversed range is passed on as
    /// given.
    /// </summary>
    public BusinessContainer<NodoAnalisisGlobal> readDetCostosReales(NodoAnalisisDetallado nodoDet, string eTipo, DateTime FechaInicio, DateTime FechaFin)
    {
      return getAnalisisDeCostosController().readDetCostosReales(nodoDet,
                                                                 eTipo,
                                                                 FechaInicio,
                                                                 FechaFin);
    }

    /// <summary>
    /// Has the same parameters and return type as readDetCostosReales, but calls the controller's
    /// separate BC method. Changing the behaviour of one of the two pairs does not affect the
    /// other, and a caller has to pick the variant that matches the controller logic it needs.
    /// </summary>
    public BusinessContainer<NodoAnalisisGlobal> readDetCostosRealesBC(NodoAnalisisDetallado nodoDet, string eTipo, DateTime FechaInicio, DateTime FechaFin)
    {
      return getAnalisisDeCostosController().readDetCostosRealesBC(nodoDet,
                                                                   eTipo,
                                                                   FechaInicio,
                                                                   FechaFin);
    }

    /// <summary>
    /// Unlike the two methods above, this one returns detailed nodes rather than global ones. It
    /// uses the same node, type string and date range arguments.
    /// </summary>
    public BusinessContainer<NodoAnalisisDetallado> readDetCostoUnitario(NodoAnalisisDetallado nodoDet, string eTipo, DateTime FechaInicio, DateTime FechaFin)
    {
      return getAnalisisDeCostosController().readDetCostoUnitario(nodoDet,
                                                                  eTipo,
                                                                  FechaInicio,
                                                                  FechaFin);
    }

    /// <summary>
    /// All three codes are strings, passed in the order obra, capitulo, descompuesto. Swapping two
    /// of them at a call site still compiles and silently queries a different combination.
    /// </summary>
    public BusinessContainer<Unitario> readEnlaceUnitarios(string sObrCod, string sCapCod, string sDesCod)
    {
      return getAnalisisDeCostosController().readEnlaceUnitarios(sObrCod, sCapCod, sDesCod);
    }

    /// <summary>
    /// The boolean comes straight from the controller. This method adds no meaning of its own to
    /// true or false.
    /// </summary>
    public bool actualizarEnlaceUnitario(NodoAnalisisGlobal nodoDatos, string codUnitario)
    {
      return getAnalisisDeCostosController().actualizarEnlaceUnitario(nodoDatos, codUnitario);
    }

    /// <summary>
    /// Takes the whole container of obra controls together with the date range. Any per-obra
    /// filtering or iteration happens in the controller, not here.
    /// </summary>
    public BusinessContainer<NodoAnalisisCostos> getNodoAnalisisCosto(BusinessContainer<ObraBCtl> objObrasBCtl, DateTime fecInicio, DateTime fecFin)
    {
      return getAnalisisDeCostosController().getNodoAnalisisCosto(objObrasBCtl, fecInicio, fecFin);
    }

    /// <summary>
    /// checkSoloCaps is forwarded unchanged. How the parent node is expanded under that flag is
    /// decided by the controller.
    /// </summary>
    public BusinessContainer<NodoAnalisisCostos> getNodoAnalisisCostoDetalle(NodoAnalisisCostos objNodoPadre, bool checkSoloCaps, DateTime fecInicio, DateTime fecFin)
    {
      return getAnalisisDeCostosController().getNodoAnalisisCostoDetalle(objNodoPadre, checkSoloCaps, fecInicio, fecFin);
    }

    /// <summary>
    /// Returns whatever node object the controller returns for the one passed in. Callers should
    /// use the returned value rather than assume their argument was filled in place.
    /// </summary>
    public NodoAnalisisGlobal getNodoAnalisisGlobalComplete(NodoAnalisisGlobal nodoAnalisisGlobal)
    {
      return getAnalisisDeCostosController().getNodoAnalisisGlobalComplete(nodoAnalisisGlobal);
    }

    public NodoCalculoRecursoN2Controller getNodoCapituloController()
    {
      // This is the lazy get-or-create step shared by every getter in this file. If the key is
      // already present, the stored object is returned. Otherwise a new controller is built and
      // stored. For example, the first call to readNodoCalculoRecursoCapitulo finds no
      // "NodoCalculoRecursoN2Controller" entry and creates one. The second call finds it and
      // reuses the same instance.
      if (controllersInstances.Contains("NodoCalculoRecursoN2Controller"))
      {
        // The stored value must be cast back because the collection is read through an untyped
        // indexer. Each key string must be stored only with an object of the type it is cast to
        // here. If another getter stored a different controller under this same key, this cast
        // would throw InvalidCastException.
        return (NodoCalculoRecursoN2Controller)controllersInstances["NodoCalculoRecursoN2Controller"];
      }
      else
      {
        // The controller receives the references that dataBaseAccess and commonAttributes hold
        // right now. If those fields are later reassigned, this cached controller keeps the
        // objects it was built with.
        NodoCalculoRecursoN2Controller nodoCalculoRecursoN2Controller = new NodoCalculoRecursoN2Controller(dataBaseAccess, commonAttributes);
        // Storing the instance is what makes the second and later calls take the cached branch.
        // Without this line, every call would build a fresh controller and any state held between
        // calls would be lost.
        controllersInstances.Add("NodoCalculoRecursoN2Controller", nodoCalculoRecursoN2Controller);
        return nodoCalculoRecursoN2Controller;
      }
    }

    /// <summary>
    /// The getter's name speaks of capitulo, but it returns the N2 controller stored under the N2
    /// key. When you trace calls, follow the key and type rather than the getter's name.
    /// </summary>
    public BusinessContainer<NodoCalculoRecursoN2> readNodoCalculoRecursoCapitulo(string obra,
                                                                                  string unitario,
                                                                                  string presupuesto)
    {
      return getNodoCapituloController().readNodoCalculoRecursoCapitulo(obra,
                                                                        unitario,
                                                                        presupuesto);
    }

    public NodoCalculoRecursoN3Controller getNodoUnidadObraController()
    {
      // This works the same as the N2 getter, with its own key. Both
      // readNodoCalculoRecursoUnidadObra and readNodoCalculoRecursoPlanificacion reach this single
      // cached N3 instance.
      if (controllersInstances.Contains("NodoCalculoRecursoN3Controller"))
      {
        return (NodoCalculoRecursoN3Controller)controllersInstances["NodoCalculoRecursoN3Controller"];
      }
      else
      {
        // The N3 controller is built from the same two facade fields as every other controller
        // here.
        NodoCalculoRecursoN3Controller nodoCalculoRecursoN3Controller = new NodoCalculoRecursoN3Controller(dataBaseAccess, commonAttributes);
        controllersInstances.Add("NodoCalculoRecursoN3Controller", nodoCalculoRecursoN3Controller);
        return nodoCalculoRecursoN3Controller;
      }
    }

    /// <summary>
    /// The parameter order is obra, unitario, capitulo, presupuesto, and all four are strings. The
    /// compiler will not catch a call that swaps them.
    /// </summary>
    public BusinessContainer<NodoCalculoRecursoN3> readNodoCalculoRecursoUnidadObra(string obra,
                                                                                    string unitario,
                                                                                    string capitulo,
                                                                                    string presupuesto)
    {
      return getNodoUnidadObraController().readNodoCalculoRecursoUnidadObra(obra,
                                                                            unitario,
                                                                            capitulo,
                                                                            presupuesto);
    }

    /// <summary>
    /// The order here is obra, presupuesto, capitulo, unidadObra, contrato, which differs from
    /// readNodoCalculoRecursoUnidadObra even though both use the N3 controller. Only contrato is an
    /// int. The four string codes are easy to transpose when you copy a call between the two
    /// methods.
    /// </summary>
    public BusinessContainer<NodoCalculoRecursoN3> readNodoCalculoRecursoPlanificacion(string obra,
                                                                                       string presupuesto,
                                                                                       string capitulo,
                                                                                       string unidadObra,
                                                                                       int contrato)
    {
      return getNodoUnidadObraController().readNodoCalculoRecursoPlanificacion(obra,
                                                                               presupuesto,
                                                                               capitulo,
                                                                               unidadObra,
                                                                               contrato);
    }

    public NodoCalculoRecursoN1Controller getNodoUnitarioController()
    {
      // This is the N1 lookup behind both readNodoCalculoRecurso and generateNodosCalculoRecurso,
      // so the two share one controller instance.
      if (controllersInstances.Contains("NodoCalculoRecursoN1Controller"))
      {
        return (NodoCalculoRecursoN1Controller)controllersInstances["NodoCalculoRecursoN1Controller"];
      }
      else
      {
        // The local variable has the same name as its type. That is legal C#, and the constructor
        // call here still binds to the type.
        NodoCalculoRecursoN1Controller NodoCalculoRecursoN1Controller = new NodoCalculoRecursoN1Controller(dataBaseAccess, commonAttributes);
        controllersInstances.Add("NodoCalculoRecursoN1Controller", NodoCalculoRecursoN1Controller);
        return NodoCalculoRecursoN1Controller;
      }
    }

    /// <summary>
    /// The parameters are obra, an int nivel, naturaleza and presupuesto. nivel and presupuesto are
    /// also in the argument list of generateNodosCalculoRecurso, which uses the same controller.
    /// </summary>
    public BusinessContainer<NodoCalculoRecursoN1> readNodoCalculoRecurso(string obra,
                                                                          int nivel,
                                                                          string naturaleza,
                                                                          string presupuesto)
    {
      return getNodoUnitarioController().readNodoCalculoRecurso(obra,
                                                                nivel,
                                                                naturaleza,
                                                                presupuesto);
    }

    /// <summary>
    /// Returns nothing, so the caller sees only what the controller writes or throws. The facade
    /// itself does not link this call to a later readNodoCalculoRecurso.
    /// </summary>
    public void generateNodosCalculoRecurso(string obra,
                                            int nivel,
                                            string presupuesto,
                                            bool consideraSubContratados)
    {
      getNodoUnitarioController().generateNodosCalculoRecurso(obra,
                                                              nivel,
                                                              presupuesto,
                                                              consideraSubContratados);
    }

    public ConfCostoEstimadoObraController getConfCostoEstimadoObraController()
    {
      // This is the cache step for the estimated-cost configuration controller. All the
      // ConfCostoEstimadoObra methods below, including the four cost calculations, share this one
      // instance.
      if (controllersInstances.Contains("ConfCostoEstimadoObraController"))
      {
        return (ConfCostoEstimadoObraController)controllersInstances["ConfCostoEstimadoObraController"];
      }
      else
      {
        // The controller is created only on the first request made through this facade instance.
        ConfCostoEstimadoObraController ConfCostoEstimadoObraController =
          new ConfCostoEstimadoObraController(dataBaseAccess, commonAttributes);
        controllersInstances.Add("ConfCostoEstimadoObraController", ConfCostoEstimadoObraController);
        return ConfCostoEstimadoObraController;
      }
    }

    /// <summary>
    /// Object creation is left entirely to the controller. This method passes no arguments.
    /// </summary>
    public ConfCostoEstimadoObra createConfCostoEstimadoObra()
    {
      return getConfCostoEstimadoObraController().createConfCostoEstimadoObra();
    }

    /// <summary>
    /// The key is the obra code plus an int version. The same pair identifies a record in
    /// readConfCostoEstimadoObra(string, int) and in deleteConfCostoEstimadoObra(string, int).
    /// </summary>
    public bool existsConfCostoEstimadoObra(string obrCod, int idVersion)
    {
      return getConfCostoEstimadoObraController().existsConfCostoEstimadoObra(obrCod, idVersion);
    }

    /// <summary>
    /// This is one of four readConfCostoEstimadoObra overloads, and the compiler picks one by
    /// argument types. A string second argument such as an estado value selects this
    /// container-returning version. A call like readConfCostoEstimadoObra("X", null) also resolves
    /// here, because null cannot convert to int or bool.
    /// </summary>
    public BusinessContainer<ConfCostoEstimadoObra> readConfCostoEstimadoObra(string obrCod,
                                 string Estado)
    {
      return getConfCostoEstimadoObraController().readConfCostoEstimadoObra(obrCod,
                                                           Estado);
    }

    /// <summary>
    /// An int second argument selects this overload, which returns a single object rather than a
    /// container. For example, readConfCostoEstimadoObra("X", 3) lands here and asks for version 3
    /// of obra "X".
    /// </summary>
    public ConfCostoEstimadoObra readConfCostoEstimadoObra(string obrCod,
                                 int idVersion)
    {
      return getConfCostoEstimadoObraController().readConfCostoEstimadoObra(obrCod,
                                                           idVersion);
    }

    /// <summary>
    /// Update and write are separate controller calls. Which one a caller needs depends on the
    /// controller's rules, which this facade does not enforce.
    /// </summary>
    public void updateConfCostoEstimadoObra(ConfCostoEstimadoObra confCostoEstimadoObra)
    {
      getConfCostoEstimadoObraController().updateConfCostoEstimadoObra(confCostoEstimadoObra);
    }

    public void writeConfCostoEstimadoObra(ConfCostoEstimadoObra confCostoEstimadoObra)
    {
      getConfCostoEstimadoObraController().writeConfCostoEstimadoObra(confCostoEstimadoObra);
    }

    /// <summary>
    /// This delete by key takes the same (obrCod, idVersion) pair that the exists and single-read
    /// overloads use.
    /// </summary>
    public void deleteConfCostoEstimadoObra(string obrCod,
                         int idVersion)
    {
      getConfCostoEstimadoObraController().deleteConfCostoEstimadoObra(obrCod,
                                                     idVersion);
    }

    /// <summary>
    /// This delete overload takes the whole object instead of its key. Overload resolution picks it
    /// whenever a ConfCostoEstimadoObra is passed.
    /// </summary>
    public void deleteConfCostoEstimadoObra(ConfCostoEstimadoObra confCostoEstimadoObra)
    {
      getConfCostoEstimadoObraController().deleteConfCostoEstimadoObra(confCostoEstimadoObra);
    }

    /// <summary>
    /// Returns the controller's LockingResult unchanged. bUpdate is forwarded, and its effect on
    /// the lock is decided by the controller.
    /// </summary>
    public LockingResult lockConfCostoEstimadoObra(ConfCostoEstimadoObra confCostoEstimadoObra, bool bUpdate)
    {
      return getConfCostoEstimadoObraController().lockConfCostoEstimadoObra(confCostoEstimadoObra, bUpdate);
    }

    /// <summary>
    /// A leading bool selects this overload, which also takes a search text and a row count. For
    /// example, readConfCostoEstimadoObra(true, "abc", 50) resolves here.
    /// </summary>
    public BusinessContainer<ConfCostoEstimadoObra> readConfCostoEstimadoObra(bool consultar, string searchText, int rows)
    {
      return getConfCostoEstimadoObraController().readConfCostoEstimadoObra(consultar, searchText, rows);
    }

    /// <summary>
    /// A string followed by a bool selects this overload. Passing a bool literal in the second
    /// position is what separates it from the string-estado and int-version versions.
    /// </summary>
    public BusinessContainer<ConfCostoEstimadoObra> readConfCostoEstimadoObra(string obrCod,
                 bool filtro)
    {
      return getConfCostoEstimadoObraController().readConfCostoEstimadoObra(obrCod,
                                                           filtro);
    }

    /// <summary>
    /// Returns the controller's jagged key array as is. Its layout is defined by the controller.
    /// </summary>
    public string[][] getKeysConfCostoEstimadoObra()
    {
      return getConfCostoEstimadoObraController().getKeysConfCostoEstimadoObra();
    }

    /// <summary>
    /// Returns the controller's int for the given obra code. No range or default is applied here.
    /// </summary>
    public int getConfCostoEstimadoObraSec(string obrCod)
    {
      return getConfCostoEstimadoObraController().getConfCostoEstimadoObraSec(obrCod);
    }

    /// <summary>
    /// Returns an int from the controller for an obra code and a creator. The version-based variant
    /// below adds an idVersion parameter between these two.
    /// </summary>
    public int getWriteConfCostoEstimadoObra(string obrCod,
               string creadaPor)
    {
      return getConfCostoEstimadoObraController().getWriteConfCostoEstimadoObra(obrCod,
                                                          creadaPor);
    }

    /// <summary>
    /// The parameter order is obrCod, idVersion, creadaPor. This differs from
    /// getWriteConfCostoEstimadoObra only by the int version inserted in the middle.
    /// </summary>
    public int getWriteConfCostoEstimadoObraPorBase(string obrCod,
               int idVersion,
               string creadaPor)
    {
      return getConfCostoEstimadoObraController().getWriteConfCostoEstimadoObraPorBase(obrCod,
                                                                 idVersion,
                                                                 creadaPor);
    }

    /// <summary>
    /// The four cost methods that start here share one signature: a container of
    /// AcopiodeNecesidades followed by obra, presupuesto, capitulo, descompuesto and contrato. Here
    /// contrato is a string, while the planning read above takes an int contrato.
    /// </summary>
    public decimal getConfCostoEstimadoObraCostoPrevisto(BusinessContainer<AcopiodeNecesidades> objContainer,
                                                         string sObra,
                                                         string sPresu,
                                                         string sCapitulo,
                                                         string sDescompuesto,
                                                         string sContrato)
    {
      // Only the controller method name differs among the four cost calls. Each one forwards the
      // same six arguments to its own same-named method.
      return getConfCostoEstimadoObraController().getConfCostoEstimadoObraCostoPrevisto(objContainer,
                                                                                        sObra,
                                                                                        sPresu,
                                                                                        sCapitulo,
                                                                                        sDescompuesto, 
                                                                                        sContrato);
    }

    /// <summary>
    /// This has the same signature as the previous-cost method but returns the controller's
    /// contracted figure.
    /// </summary>
    public decimal getConfCostoEstimadoObraCostoContratado(BusinessContainer<AcopiodeNecesidades> objContainer,
                                                           string sObra,
                                                           string sPresu,
                                                           string sCapitulo,
                                                           string sDescompuesto,
                                                           string sContrato)
    {
      return getConfCostoEstimadoObraController().getConfCostoEstimadoObraCostoContratado(objContainer,
                                                                                          sObra,
                                                                                          sPresu,
                                                                                          sCapitulo,
                                                                                          sDescompuesto,
                                                                                          sContrato);
    }

    /// <summary>
    /// This has the same signature again, routed to the controller's last-purchase method.
    /// </summary>
    public decimal getConfCostoEstimadoObraCostoUltCompra(BusinessContainer<AcopiodeNecesidades> objContainer,
                                                          string sObra,
                                                          string sPresu,
                                                          string sCapitulo,
                                                          string sDescompuesto,
                                                          string sContrato)
    {
      return getConfCostoEstimadoObraController().getConfCostoEstimadoObraCostoUltCompra(objContainer,
                                                                                         sObra,
                                                                                         sPresu,
                                                                                         sCapitulo,
                                                                                         sDescompuesto,
                                                                                         sContrato);
    }

    /// <summary>
    /// This is the last of the four cost methods and goes to the controller's estimated-cost
    /// method. A mistake in the argument order would affect all four alike, since they are written
    /// the same way.
    /// </summary>
    public decimal getConfCostoEstimadoObraCostoEstimado(BusinessContainer<AcopiodeNecesidades> objContainer,
                                                         string sObra,
                                                         string sPresu,
                                                         string sCapitulo,
                                                         string sDescompuesto,
                                                         string sContrato)
    {
      return getConfCostoEstimadoObraController().getConfCostoEstimadoObraCostoEstimado(objContainer,
                                                                                        sObra,
                                                                                        sPresu,
                                                                                        sCapitulo,
                                                                                        sDescompuesto,
                                                                                        sContrato);
    }

    public ConfCostoEstimadoObraUnitariosController getConfCostoEstimadoObraUnitariosController()
    {
      // This is the cache step for the per-unitario configuration controller, under its own key,
      // separate from the plain configuration controller's.
      if (controllersInstances.Contains("ConfCostoEstimadoObraUnitariosController"))
      {
        return (ConfCostoEstimadoObraUnitariosController)controllersInstances["ConfCostoEstimadoObraUnitariosController"];
      }
      else
      {
        // It is built the same way as the other controllers, from the facade's database access and
        // common attributes.
        ConfCostoEstimadoObraUnitariosController ConfCostoEstimadoObraUnitariosController =
          new ConfCostoEstimadoObraUnitariosController(dataBaseAccess, commonAttributes);
        controllersInstances.Add("ConfCostoEstimadoObraUnitariosController", ConfCostoEstimadoObraUnitariosController);
        return ConfCostoEstimadoObraUnitariosController;
      }
    }

    public ConfCostoEstimadoObraUnitarios createConfCostoEstimadoObraUnitarios()
    {
      return getConfCostoEstimadoObraUnitariosController().createConfCostoEstimadoObraUnitarios();
    }

    /// <summary>
    /// Here the key grows to three parts: obra code, int version and a string idUniPar. The read
    /// and delete-by-key methods below use the same three-part key.
    /// </summary>
    public bool existsConfCostoEstimadoObraUnitarios(string obrCod,
                                                     int idVersion,
                                                     string idUniPar)
    {
      return getConfCostoEstimadoObraUnitariosController().existsConfCostoEstimadoObraUnitarios(obrCod,
                                                                                                idVersion,
                                                                                                idUniPar);
    }

    /// <summary>
    /// Returns a single object for the three-part key. Callers needing a list use the
    /// container-returning overloads further down.
    /// </summary>
    public ConfCostoEstimadoObraUnitarios readConfCostoEstimadoObraUnitarios(string obrCod,
                                                                             int idVersion,
                                                                             string idUniPar)
    {
      return getConfCostoEstimadoObraUnitariosController().readConfCostoEstimadoObraUnitarios(obrCod,
                                                                                              idVersion,
                                                                                              idUniPar);
    }

    public void updateConfCostoEstimadoObraUnitarios(ConfCostoEstimadoObraUnitarios confCostoEstimadoObraUnitarios)
    {
      getConfCostoEstimadoObraUnitariosController().updateConfCostoEstimadoObraUnitarios(confCostoEstimadoObraUnitarios);
    }

    /// <summary>
    /// The single-object write. An overload further down takes codes and a container instead, and
    /// overload resolution separates the two by argument count.
    /// </summary>
    public void writeConfCostoEstimadoObraUnitarios(ConfCostoEstimadoObraUnitarios confCostoEstimadoObraUnitarios)
    {
      getConfCostoEstimadoObraUnitariosController().writeConfCostoEstimadoObraUnitarios(confCostoEstimadoObraUnitarios);
    }

    /// <summary>
    /// This delete by key uses the same three-part key as exists and read.
    /// </summary>
    public void deleteConfCostoEstimadoObraUnitarios(string obrCod,
                                                     int idVersion,
                                                     string idUniPar)
    {
      getConfCostoEstimadoObraUnitariosController().deleteConfCostoEstimadoObraUnitarios(obrCod,
                                                                                         idVersion,
                                                                                         idUniPar);
    }

    /// <summary>
    /// This delete overload takes the object itself and is chosen when a
    /// ConfCostoEstimadoObraUnitarios is passed.
    /// </summary>
    public void deleteConfCostoEstimadoObraUnitarios(ConfCostoEstimadoObraUnitarios confCostoEstimadoObraUnitarios)
    {
      getConfCostoEstimadoObraUnitariosController().deleteConfCostoEstimadoObraUnitarios(confCostoEstimadoObraUnitarios);
    }

    /// <summary>
    /// The controller's LockingResult passes through unchanged. bUpdate is forwarded as given.
    /// </summary>
    public LockingResult lockConfCostoEstimadoObraUnitarios(ConfCostoEstimadoObraUnitarios confCostoEstimadoObraUnitarios, bool bUpdate)
    {
      return getConfCostoEstimadoObraUnitariosController().lockConfCostoEstimadoObraUnitarios(confCostoEstimadoObraUnitarios, bUpdate);
    }

    /// <summary>
    /// A string followed by an int selects this search overload. For example,
    /// readConfCostoEstimadoObraUnitarios("abc", 20) resolves here.
    /// </summary>
    public BusinessContainer<ConfCostoEstimadoObraUnitarios> readConfCostoEstimadoObraUnitarios(string searchText, int rows)
    {
      return getConfCostoEstimadoObraUnitariosController().readConfCostoEstimadoObraUnitarios(searchText, rows);
    }

    public string[][] getKeysConfCostoEstimadoObraUnitarios()
    {
      return getConfCostoEstimadoObraUnitariosController().getKeysConfCostoEstimadoObraUnitarios();
    }

    /// <summary>
    /// An int followed by a string selects this overload, which reads by version and obra. Note the
    /// order is idVersion first, the reverse of the single-object read.
    /// readConfCostoEstimadoObraUnitarios(3, "X") lands here.
    /// </summary>
    public BusinessContainer<ConfCostoEstimadoObraUnitarios> readConfCostoEstimadoObraUnitarios(int idVersion, string obrCod)
    {
      return getConfCostoEstimadoObraUnitariosController().readConfCostoEstimadoObraUnitarios(idVersion, obrCod);
    }

    /// <summary>
    /// This four-argument write overload takes obra, version and tPreCod codes plus a container of
    /// AcopiodeNecesidades. How the container is turned into records is left to the controller.
    /// </summary>
    public void writeConfCostoEstimadoObraUnitarios(string obrCod,
                                                    int iVersion,
                                                    string tPreCod,
                                                    BusinessContainer<AcopiodeNecesidades> objAcopioNecesidadesContainer)
    {
      getConfCostoEstimadoObraUnitariosController().writeConfCostoEstimadoObraUnitarios(obrCod,
                                                                                        iVersion,
                                                                                        tPreCod,
                                                                                        objAcopioNecesidadesContainer);
    }

    public CostoDescompuestosController getCostoDescompuestosController()
    {
      // This is the cache step for the descompuesto cost controller, which serves four read-only
      // methods. None of them write.
      if (controllersInstances.Contains("CostoDescompuestosController"))
      {
        return (CostoDescompuestosController)controllersInstances["CostoDescompuestosController"];
      }
      else
      {
        // It is created from the same facade fields as every other controller.
        CostoDescompuestosController CostoDescompuestosController = new CostoDescompuestosController(dataBaseAccess, commonAttributes);
        controllersInstances.Add("CostoDescompuestosController", CostoDescompuestosController);
        return CostoDescompuestosController;
      }
    }

    /// <summary>
    /// The key is three strings in the order obra, presupuesto, descompuesto. The single-object
    /// read below uses the same order.
    /// </summary>
    public bool existsCostoDescompuestos(string obra,
          string presupuesto,
          string descompuesto)
    {
      return getCostoDescompuestosController().existsCostoDescompuestos(obra,
                                                      presupuesto,
                                                      descompuesto);
    }

    /// <summary>
    /// Returns one CostoDescompuestos for the three-string key. The container overload below is
    /// chosen instead when a string and an int are passed.
    /// </summary>
    public CostoDescompuestos readCostoDescompuestos(string obra,
               string presupuesto,
               string descompuesto)
    {
      return getCostoDescompuestosController().readCostoDescompuestos(obra,
                                                      presupuesto,
                                                      descompuesto);
    }

    /// <summary>
    /// A string search text and an int row count select this container-returning overload.
    /// </summary>
    public BusinessContainer<CostoDescompuestos> readCostoDescompuestos(string searchText, int rows)
    {
      return getCostoDescompuestosController().readCostoDescompuestos(searchText, rows);
    }

    public string[][] getKeysCostoDescompuestos()
    {
      return getCostoDescompuestosController().getKeysCostoDescompuestos();
    }

    public CostoEstimadoAFinDeObraController getCostoEstimadoAFinDeObraController()
    {
      // This is the cache step for the end-of-obra estimated cost controller, which is used by one
      // read here.
      if (controllersInstances.Contains("CostoEstimadoAFinDeObraController"))
      {
        return (CostoEstimadoAFinDeObraController)controllersInstances["CostoEstimadoAFinDeObraController"];
      }
      else
      {
        // The instance is built only when no entry exists under this key.
        CostoEstimadoAFinDeObraController CostoEstimadoAFinDeObraController =
          new CostoEstimadoAFinDeObraController(dataBaseAccess, commonAttributes);
        controllersInstances.Add("CostoEstimadoAFinDeObraController", CostoEstimadoAFinDeObraController);
        return CostoEstimadoAFinDeObraController;
      }
    }

    /// <summary>
    /// Reads by obra code alone and returns a single object. The detailed end-of-obra figures come
    /// from a separate controller further down.
    /// </summary>
    public CostoEstimadoAFinDeObra readCostoEstimadoAFinDeObra(string ObrCod)
    {
      return getCostoEstimadoAFinDeObraController().readCostoEstimadoAFinDeObra(ObrCod);
    }

    /// <summary>
    /// Se gestionan las existencias de dinero de las obras.
    /// 
    /// Proporciona formas de acceso a las existencias de dinero de
    /// las obras.
    /// 
    /// Contiene los mtetodos necesarios para acceder a las existencias
    /// de dinero de las obras.
    /// </summary>
    public CostoExistenciasController getCostoExistenciasController()
    {
      // This is the same get-or-create step as the other getters. The stock and pending-cost
      // controllers sit under separate keys, so they never share an instance.
      if (controllersInstances.Contains("CostoExistenciasController"))
      {
        return (CostoExistenciasController)controllersInstances["CostoExistenciasController"];
      }
      else
      {
        // The instance is created once per facade and is then reused by every existence method
        // below.
        CostoExistenciasController costoExistenciasController = new CostoExistenciasController(dataBaseAccess, commonAttributes);
        controllersInstances.Add("CostoExistenciasController", costoExistenciasController);
        return costoExistenciasController;
      }
    }

    /// <summary>
    /// A record key is an obra code, a date and an int line number. The same triple is used by the
    /// single-object read and the delete by key.
    /// </summary>
    public bool existsCostoExistencias(string codObra,
                                       System.DateTime fecha,
                                       int codLinea)
    {
      return getCostoExistenciasController().existsCostoExistencias(codObra,
                                                                    fecha,
                                                                    codLinea);
    }

    /// <summary>
    /// Three arguments of type string, DateTime and int select this single-object overload. The
    /// other two read overloads return containers.
    /// </summary>
    public CostoExistencias readCostoExistencias(string codObra,
                                                 System.DateTime fecha,
                                                 int codLinea)
    {
      return getCostoExistenciasController().readCostoExistencias(codObra,
                                                                  fecha,
                                                                  codLinea);
    }

    /// <summary>
    /// Update, write and both deletes pass the object or key through. The facade applies no locking
    /// of its own, so callers that need a lock call lockCostoExistencias themselves.
    /// </summary>
    public void updateCostoExistencias(CostoExistencias costeExistencias)
    {
      getCostoExistenciasController().updateCostoExistencias(costeExistencias);
    }

    public void writeCostoExistencias(CostoExistencias costeExistencias)
    {
      getCostoExistenciasController().writeCostoExistencias(costeExistencias);
    }

    /// <summary>
    /// The key overload of delete. It uses the same (codObra, fecha, codLinea) triple as exists and
    /// read.
    /// </summary>
    public void deleteCostoExistencias(string codObra,
                                       System.DateTime fecha,
                                       int codLinea)
    {
      getCostoExistenciasController().deleteCostoExistencias(codObra,
                                                             fecha,
                                                             codLinea);
    }

    public void deleteCostoExistencias(CostoExistencias costeExistencias)
    {
      getCostoExistenciasController().deleteCostoExistencias(costeExistencias);
    }

    /// <summary>
    /// The controller's LockingResult passes through unchanged, with bUpdate forwarded.
    /// </summary>
    public LockingResult lockCostoExistencias(CostoExistencias costeExistencias, bool bUpdate)
    {
      return getCostoExistenciasController().lockCostoExistencias(costeExistencias, bUpdate);
    }

    /// <summary>
    /// A string and an int select this search overload. For example, readCostoExistencias("abc",
    /// 10) resolves here rather than to the date-based one.
    /// </summary>
    public BusinessContainer<CostoExistencias> readCostoExistencias(string searchText, int rows)
    {
      return getCostoExistenciasController().readCostoExistencias(searchText, rows);
    }

    /// <summary>
    /// A string and a DateTime select this container overload, which reads all lines for an obra on
    /// a date.
    /// </summary>
    public BusinessContainer<CostoExistencias> readCostoExistencias(string obrCod,
                                                                    DateTime fecha)
    {
      return getCostoExistenciasController().readCostoExistencias(obrCod, fecha);
    }
    /// <summary>
    /// Returns a single decimal for an obra and date instead of the records. It is computed by the
    /// controller, and no default or rounding is applied here.
    /// </summary>
    public decimal readCostoExistenciasObra(string sObrCod,
                                            DateTime fecha)
    {
      return getCostoExistenciasController().readCostoExistenciasObra(sObrCod, fecha);
    }

    /// <summary>
    /// Se gestionan los costos pendientes de las obras.
    /// 
    /// Proporciona formas de acceso a los costos pendientes de
    /// las obras.
    /// 
    /// Contiene los mtetodos necesarios para acceder a los costos pendientes
    /// de las obras.
    /// </summary>
    public CostoPendientesController getCostoPendientesController()
    {
      // This is the cache step for the pending-cost controller. The methods below mirror the stock
      // ones method for method, under a different key.
      if (controllersInstances.Contains("CostoPendientesController"))
      {
        return (CostoPendientesController)controllersInstances["CostoPendientesController"];
      }
      else
      {
        // It is built from the same facade fields as the stock controller, but it is a distinct
        // instance.
        CostoPendientesController costoPendientesController = new CostoPendientesController(dataBaseAccess, commonAttributes);
        controllersInstances.Add("CostoPendientesController", costoPendientesController);
        return costoPendientesController;
      }
    }

    /// <summary>
    /// This uses the same (codObra, fecha, codLinea) key layout as the stock records.
    /// </summary>
    public bool existsCostoPendientes(string codObra,
                                       System.DateTime fecha,
                                       int codLinea)
    {
      return getCostoPendientesController().existsCostoPendientes(codObra,
                                                                    fecha,
                                                                    codLinea);
    }

    /// <summary>
    /// The string, DateTime and int argument types select this single-object overload.
    /// </summary>
    public CostoPendientes readCostoPendientes(string codObra,
                                                 System.DateTime fecha,
                                                 int codLinea)
    {
      return getCostoPendientesController().readCostoPendientes(codObra,
                                                                  fecha,
                                                                  codLinea);
    }

    /// <summary>
    /// Update and write stay separate, as in the stock section. Each forwards the object without
    /// changing it.
    /// </summary>
    public void updateCostoPendientes(CostoPendientes costesPendientes)
    {
      getCostoPendientesController().updateCostoPendientes(costesPendientes);
    }

    public void writeCostoPendientes(CostoPendientes costesPendientes)
    {
      getCostoPendientesController().writeCostoPendientes(costesPendientes);
    }

    /// <summary>
    /// This delete by key takes the same key triple as exists and read.
    /// </summary>
    public void deleteCostoPendientes(string codObra,
                                       System.DateTime fecha,
                                       int codLinea)
    {
      getCostoPendientesController().deleteCostoPendientes(codObra,
                                                             fecha,
                                                             codLinea);
    }

    public void deleteCostoPendientes(CostoPendientes costesPendientes)
    {
      getCostoPendientesController().deleteCostoPendientes(costesPendientes);
    }

    /// <summary>
    /// Returns the controller's lock result unchanged.
    /// </summary>
    public LockingResult lockCostoPendientes(CostoPendientes costesPendientes, bool bUpdate)
    {
      return getCostoPendientesController().lockCostoPendientes(costesPendientes, bUpdate);
    }

    /// <summary>
    /// A string and an int select this search overload.
    /// </summary>
    public BusinessContainer<CostoPendientes> readCostoPendientes(string searchText, int rows)
    {
      return getCostoPendientesController().readCostoPendientes(searchText, rows);
    }

    /// <summary>
    /// A string and a DateTime select this container overload for one obra on one date.
    /// </summary>
    public BusinessContainer<CostoPendientes> readCostoPendientes(string sObrCod,
                                                                    DateTime fecha)
    {
      return getCostoPendientesController().readCostoPendientes(sObrCod, fecha);
    }
    /// <summary>
    /// Returns the decimal figure for an obra and date straight from the controller.
    /// </summary>
    public decimal readCostoPendientesObra(string sObrCod,
                                            DateTime fecha)
    {
      return getCostoPendientesController().readCostoPendientesObra(sObrCod, fecha);
    }

    /// <summary>
    /// Obtiene el modulo DesviacionesCostosObraController
    /// </summary>
    public DesviacionesCostosObraController getDesviacionesCostosObraController()
    {
      // This is the cache step for the deviation controller. The local variable below is named
      // usuarioController, but the key and type are DesviacionesCostosObraController, and those
      // are what count.
      if (controllersInstances.Contains("DesviacionesCostosObraController"))
      {
        return (DesviacionesCostosObraController)controllersInstances["DesviacionesCostosObraController"];
      }
      else
      {
        // The instance stored here serves every deviation total below. Calls for the same obra,
        // presupuesto part and date all reach one controller.
        DesviacionesCostosObraController usuarioController = new DesviacionesCostosObraController(dataBaseAccess, commonAttributes);
        controllersInstances.Add("DesviacionesCostosObraController", usuarioController);
        return usuarioController;
      }
    }

    /// <summary>
    /// Metodo para leer la tabla DESVIACIONES_COSTOS_OBRA
    /// </summary>
    public BusinessContainer<DesviacionesCostosObra> readDesviacionesCostosObra(string sCodigoObra, string sPTpreCod, DateTime objDateTimeMedProduccion)
    {
      // This forwards obra code, presupuesto part and measurement date unchanged. The four totals
      // below take the same three values plus bForzarConsulta.
      return getDesviacionesCostosObraController().readDesviacionesCostosObra(sCodigoObra, sPTpreCod, objDateTimeMedProduccion);
    }

    /// <summary>
    /// Metodo para obtener el total del costo previsto de la tabla DESVIACIONES_COSTOS_OBRA
    /// </summary>
    public decimal getTotalCostoPrevistoDesviacionesCostosObra(string sCodigoObra, string sPTpreCod, DateTime objDateTimeMedProduccion, bool bForzarConsulta)
    {
      // bForzarConsulta is passed through unchanged. Whether a query is repeated or a kept result
      // is reused is decided inside the shared controller, which is why all totals use one cached
      // instance.
      return getDesviacionesCostosObraController().getTotalCostoPrevistoDesviacionesCostosObra(sCodigoObra, sPTpreCod, objDateTimeMedProduccion, bForzarConsulta);
    }

    /// <summary>
    /// Metodo para obtener el total del coste real de la tabla DESVIACIONES_COSTOS_OBRA
    /// </summary>
    public decimal getTotalCostoRealDesviacionesCostosObra(string sCodigoObra, string sPTpreCod, DateTime objDateTimeMedProduccion, bool bForzarConsulta)
    {
      // This has the same four arguments as the previous-cost total and is routed to the real-cost
      // total.
      return getDesviacionesCostosObraController().getTotalCostoRealDesviacionesCostosObra(sCodigoObra, sPTpreCod, objDateTimeMedProduccion, bForzarConsulta);
    }

    /// <summary>
    /// Metodo para obtener el total de la desviacion d ela tabla DESVIACIONES_COSTOS_OBRA
    /// </summary>
    public decimal getTotalDesviacionDesviacionesCostosObra(string sCodigoObra, string sPTpreCod, DateTime objDateTimeMedProduccion, bool bForzarConsulta)
    {
      // This uses the same argument set and is routed to the deviation total.
      return getDesviacionesCostosObraController().getTotalDesviacionDesviacionesCostosObra(sCodigoObra, sPTpreCod, objDateTimeMedProduccion, bForzarConsulta);
    }

    /// <summary>
    /// Metodo para obtener el total de la desviacion en tanto por cien d ela tabla DESVIACIONES_COSTOS_OBRA
    /// </summary>
    public decimal getTotalDesviacionPorcentajeDesviacionesCostosObra(string sCodigoObra, string sPTpreCod, DateTime objDateTimeMedProduccion, bool bForzarConsulta)
    {
      // This uses the same argument set and is routed to the percentage total. The facade adds no
      // scaling of its own, so the value is whatever the controller returns.
      return getDesviacionesCostosObraController().getTotalDesviacionPorcentajeDesviacionesCostosObra(sCodigoObra, sPTpreCod, objDateTimeMedProduccion, bForzarConsulta);
    }

    /// <summary>
    /// Metodo que retorna el total de costo real de los niveles descompuestos
    /// de partes diferentes a capitulos, de las tablas temporales de la variable de session sesTablasTemporalesDesviacionesCostosObra
    /// </summary>
    /// <param name="sCodigoObra">Codigo de la obra</param>
    /// <param name="sPTpreCod">Codigo de la parte de presupuesto</param>
    /// <param name="objDateTimeMedProduccion">Fecha de la medicion de produccion</param>
    /// <param name="bForzarConsulta">Indica si hay que forzar la consulta</param>
    public decimal getTotalCostoRealSinImputacionCostoNivelDescompuesto(string sCodigoObra, string sPTpreCod, DateTime objDateTimeMedProduccion, bool bForzarConsulta)
    {
      // The facade name differs from the controller method it calls,
      // getTotalCostosRealesSinImputacionCostosNivelDescompuestos, which has plural words. When
      // you search for the implementation, use the controller's name.
      return getDesviacionesCostosObraController().getTotalCostosRealesSinImputacionCostosNivelDescompuestos(sCodigoObra, sPTpreCod, objDateTimeMedProduccion, bForzarConsulta);
    }

    /// <summary>
    /// Metodo que crea un objeto para la tabla de DESVIACIONES_COSTOS_OBRA
    /// </summary>
    public DesviacionesCostosObra createDesviacionesCostosObra()
    {
      // Object creation is left to the same cached deviation controller.
      return getDesviacionesCostosObraController().createDesviacionesCostosObra();
    }

    public DetalleCostoEstimadoAFinDeObraController getDetalleCostoEstimadoAFinDeObraController()
    {
      // This is the cache step for the detailed end-of-obra controller. It is separate from the
      // summary end-of-obra controller above.
      if (controllersInstances.Contains("DetalleCostoEstimadoAFinDeObraController"))
      {
        return (DetalleCostoEstimadoAFinDeObraController)controllersInstances["DetalleCostoEstimadoAFinDeObraController"];
      }
      else
      {
        // It is created once with the facade's database access and common attributes.
        DetalleCostoEstimadoAFinDeObraController detalleCostoEstimadoAFinDeObraController =
          new DetalleCostoEstimadoAFinDeObraController(dataBaseAccess, commonAttributes);
        controllersInstances.Add("DetalleCostoEstimadoAFinDeObraController", detalleCostoEstimadoAFinDeObraController);
        return detalleCostoEstimadoAFinDeObraController;
      }
    }

    /// <summary>
    /// It takes the same obra, presupuesto part and date triple as readDesviacionesCostosObra, but
    /// it reads from the detailed end-of-obra controller.
    /// </summary>
    public BusinessContainer<DetalleCostoEstimadoAFinDeObra> readDetalleCostoEstimadoAFinDeObra(string sCodigoObra, string sPTpreCod, DateTime objDateTimeMedProduccion)
    {
      return getDetalleCostoEstimadoAFinDeObraController().readDetalleCostoEstimadoAFinDeObra(sCodigoObra, sPTpreCod, objDateTimeMedProduccion);
    }

    /// <summary>
    /// Metodo para acceder al modulo de evolucion de las certificaciones
    /// </summary>
    public EvolucionCertificacionesController getEvolucionCertificacionesController()
    {
      // This is the cache step for the certification evolution controller. Both methods below
      // share its instance.
      if (controllersInstances.Contains("EvolucionCertificacionesController"))
      {
        return (EvolucionCertificacionesController)controllersInstances["EvolucionCertificacionesController"];
      }
      else
      {
        // The instance is built on the first request and stored under its type name.
        EvolucionCertificacionesController evolucionCertificacionesController = new EvolucionCertificacionesController(dataBaseAccess, commonAttributes);
        controllersInstances.Add("EvolucionCertificacionesController", evolucionCertificacionesController);
        return evolucionCertificacionesController;
      }
    }

    /// <summary>
    /// Metodo que lee la tabla evolucion certificaciones obra
    /// </summary>
    public BusinessContainer<EvolucionCertificaciones> readEvolucionCertificaciones(string sCodigoObra, string sPTpreCod, decimal dMedcercod)
    {
      // The third argument is a decimal dMedcercod, not a date as in the deviation reads. Passing
      // a DateTime here does not compile.
      return getEvolucionCertificacionesController().readEvolucionCertificaciones(sCodigoObra, sPTpreCod, dMedcercod);
    }

    /// <summary>
    /// Metodo que devuelve el importe de venta total del contrato leido de la evolucion de certificaciones
    /// </summary>
    public decimal getImporteVentaTotalContrato(string sCodigoObra, string sPTpreCod, decimal dMedcercod, bool bForzarConsulta)
    {
      // This has the same first three arguments as the read above, plus bForzarConsulta. It
      // returns the controller's decimal unchanged.
      return getEvolucionCertificacionesController().getImporteVentaTotalContrato(sCodigoObra, sPTpreCod, dMedcercod, bForzarConsulta);
    }

    #endregion Propiedades y métodos de la interface ICORE
    #endregion Method(s)
  }
}
