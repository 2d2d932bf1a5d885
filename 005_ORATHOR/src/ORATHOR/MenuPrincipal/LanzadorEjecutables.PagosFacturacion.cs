/*
 * Turns the key of a chosen menu tree node into an action for the payments portfolio, invoicing
 * and cost imputation menus. Most keys start an external executable from the program's execution
 * folder, and a few open a form in this process. The public entry points store the selected node
 * and its screen path in shared static fields. They then pass the key to several private
 * dispatchers in turn, and each dispatcher ignores keys it does not own. Started processes are
 * kept in objHashtableProcesos under the option key, so an option whose process is still running
 * is not started again.
 */
using System;
using System.Diagnostics;

using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;

namespace ORATHOR.MenuPrincipal
{
	/// <summary>
	/// Descripción breve de LanzadorEjecutables.
	/// </summary>
	public partial class LanzadorEjecutables
	{
    #region Métodos privados
    #region Modulo de Cartera de Pagos

    #region Listados
    /// <summary>
    /// Dispatches a payments-portfolio listing key through an else-if chain over twelve option
    /// constants, so the first matching constant wins and a key matching none of them does nothing.
    /// </summary>
    private static void EjecutarListadosPagos(string sNomOpcion)
    {
      // The option keys are read from OpcionesDelMenu on each call and compared with
      // string.Equals, which is ordinal and case-sensitive, so the node key must match the
      // constant exactly.
      string sEfecPtesPago = OpcionesDelMenu.ModuloCartera.CarteraPagos.Listados.EfecPtesPago;
      string sEfecPtesPagoDomi = OpcionesDelMenu.ModuloCartera.CarteraPagos.Listados.EfecPtesPagoDomi;
      string sEfecPtesPagoProv = OpcionesDelMenu.ModuloCartera.CarteraPagos.Listados.EfecPtesPagoProv;
      string sEfecPtesDomiProv = OpcionesDelMenu.ModuloCartera.CarteraPagos.Listados.EfecPtesDomiProv;
      string sEfecBloqueados = OpcionesDelMenu.ModuloCartera.CarteraPagos.Listados.EfecBloqueados;
      string sListProvObra = OpcionesDelMenu.ModuloCartera.CarteraPagos.Listados.ListProvObra;
      string sListTransGene = OpcionesDelMenu.ModuloCartera.CarteraPagos.Listados.ListTransGene;
      string sListTransPend = OpcionesDelMenu.ModuloCartera.CarteraPagos.Listados.ListTransPend;
      string sPrevPagSoc = OpcionesDelMenu.ModuloCartera.CarteraPagos.Listados.PrevPagoSoc;
      string sLPrevPagoPendRec = OpcionesDelMenu.ModuloCartera.CarteraPagos.Listados.LPrevPagoPendRec;
      string sLPrevPagoPend = OpcionesDelMenu.ModuloCartera.CarteraPagos.Listados.LPrevPagoPend;
      string sRecFacAbonoProv = OpcionesDelMenu.ModuloCartera.CarteraPagos.Listados.RecFacAbonoProv;

      // Every branch below repeats the same launch-or-restart steps. The first selection starts
      // the executable and stores the returned Process under the option key. Later selections
      // restart that same Process only once HasExited is true, and do nothing while it still runs.
      if (sNomOpcion.Equals(sEfecPtesPago))
      {
        // ContainsKey guards the Add below, because Hashtable.Add throws ArgumentException when
        // the key is already present.
        if (!objHashtableProcesos.ContainsKey(sEfecPtesPago))
        {
          // Process.Start(string) builds the Process's StartInfo from this path, and that stored
          // StartInfo is what the instance Start() in the exited branch reuses. If the file cannot
          // be started, Process.Start throws before anything is added, so the next selection tries
          // a fresh start again.
          objHashtableProcesos.Add(sEfecPtesPago, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWEfePteP.exe"));
        }
        else if (((Process) objHashtableProcesos[sEfecPtesPago]).HasExited)
        {
          ((Process) objHashtableProcesos[sEfecPtesPago]).Start();
        }
      }
      else if (sNomOpcion.Equals(sEfecPtesPagoDomi))
      {
        if (!objHashtableProcesos.ContainsKey(sEfecPtesPagoDomi))
        {
          objHashtableProcesos.Add(sEfecPtesPagoDomi, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWLDomPag.exe"));
        }
        else if (((Process) objHashtableProcesos[sEfecPtesPagoDomi]).HasExited)
        {
          ((Process) objHashtableProcesos[sEfecPtesPagoDomi]).Start();
        }
      }
      else if (sNomOpcion.Equals(sEfecPtesPagoProv))
      {
        if (!objHashtableProcesos.ContainsKey(sEfecPtesPagoProv))
        {
          objHashtableProcesos.Add(sEfecPtesPagoProv, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWLPPProveedor.exe"));
        }
        else if (((Process) objHashtableProcesos[sEfecPtesPagoProv]).HasExited)
        {
          ((Process) objHashtableProcesos[sEfecPtesPagoProv]).Start();
        }
      }
      else if (sNomOpcion.Equals(sEfecPtesDomiProv))
      {
        if (!objHashtableProcesos.ContainsKey(sEfecPtesDomiProv))
        {
          objHashtableProcesos.Add(sEfecPtesDomiProv, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWLPDProv.exe"));
        }
        else if (((Process) objHashtableProcesos[sEfecPtesDomiProv]).HasExited)
        {
          ((Process) objHashtableProcesos[sEfecPtesDomiProv]).Start();
        }
      }
      else if (sNomOpcion.Equals(sEfecBloqueados))
      {
        if (!objHashtableProcesos.ContainsKey(sEfecBloqueados))
        {
          objHashtableProcesos.Add(sEfecBloqueados, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWCPEfeBlo.exe"));
        }
        else if (((Process) objHashtableProcesos[sEfecBloqueados]).HasExited)
        {
          ((Process) objHashtableProcesos[sEfecBloqueados]).Start();
        }
      }
      else if (sNomOpcion.Equals(sListProvObra))
      {
        if (!objHashtableProcesos.ContainsKey(sListProvObra))
        {
          objHashtableProcesos.Add(sListProvObra, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWLRetFac.exe"));
        }
        else if (((Process) objHashtableProcesos[sListProvObra]).HasExited)
        {
          ((Process) objHashtableProcesos[sListProvObra]).Start();
        }
      }
      else if (sNomOpcion.Equals(sListTransGene))
      {
        if (!objHashtableProcesos.ContainsKey(sListTransGene))
        {
          objHashtableProcesos.Add(sListTransGene, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWLGenFTra.exe"));
        }
        else if (((Process) objHashtableProcesos[sListTransGene]).HasExited)
        {
          ((Process) objHashtableProcesos[sListTransGene]).Start();
        }
      }
      else if (sNomOpcion.Equals(sListTransPend))
      {
        if (!objHashtableProcesos.ContainsKey(sListTransPend))
        {
          objHashtableProcesos.Add(sListTransPend, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWLTraGPt.exe"));
        }
        else if (((Process) objHashtableProcesos[sListTransPend]).HasExited)
        {
          ((Process) objHashtableProcesos[sListTransPend]).Start();
        }
      }
      else if (sNomOpcion.Equals(sPrevPagSoc))
      {
        if (!objHashtableProcesos.ContainsKey(sPrevPagSoc))
        {
          // This starts the same executable as the treasury payments option further down, but
          // stores it under a different key. The two menu entries therefore track separate Process
          // objects and can both be running at once.
          objHashtableProcesos.Add(sPrevPagSoc, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWPrevPagos.exe"));
        }
        else if (((Process) objHashtableProcesos[sPrevPagSoc]).HasExited)
        {
          ((Process) objHashtableProcesos[sPrevPagSoc]).Start();
        }
      }
      else if (sNomOpcion.Equals(sLPrevPagoPendRec))
      {
        if (!objHashtableProcesos.ContainsKey(sLPrevPagoPendRec))
        {
          objHashtableProcesos.Add(sLPrevPagoPendRec, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWLPrevPag.exe"));
        }
        else if (((Process) objHashtableProcesos[sLPrevPagoPendRec]).HasExited)
        {
          ((Process) objHashtableProcesos[sLPrevPagoPendRec]).Start();
        }
      }
      else if (sNomOpcion.Equals(sLPrevPagoPend))
      {
        if (!objHashtableProcesos.ContainsKey(sLPrevPagoPend))
        {
          objHashtableProcesos.Add(sLPrevPagoPend, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWLPrePagC.exe"));
        }
        else if (((Process) objHashtableProcesos[sLPrevPagoPend]).HasExited)
        {
          ((Process) objHashtableProcesos[sLPrevPagoPend]).Start();
        }
      }
      else if (sNomOpcion.Equals(sRecFacAbonoProv))
      {
        if (!objHashtableProcesos.ContainsKey(sRecFacAbonoProv))
        {
          objHashtableProcesos.Add(sRecFacAbonoProv, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWBFacAbo.exe"));
        }
        else if (((Process) objHashtableProcesos[sRecFacAbonoProv]).HasExited)
        {
          ((Process) objHashtableProcesos[sRecFacAbonoProv]).Start();
        }
      }
    }
    #endregion

    
    /// Cobros
    private static void EjecutarCobrosTesoreria(string sNomOpcion)
    {
      // Dispatches the two treasury collection options with the same launch-or-restart steps as
      // the listings; any other key falls through untouched.
      string sPrevCobros = OpcionesDelMenu.ModuloCartera.CarteraPagos.Tesoreria.Cobros.PrevCobros;
      string sRiesTerc = OpcionesDelMenu.ModuloCartera.CarteraPagos.Tesoreria.Cobros.RiesTerc;

      if (sNomOpcion.Equals(sPrevCobros))
      {
        if (!objHashtableProcesos.ContainsKey(sPrevCobros))
        {
          objHashtableProcesos.Add(sPrevCobros, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWPrevCob.exe"));
        }
        else if (((Process) objHashtableProcesos[sPrevCobros]).HasExited)
        {
          ((Process) objHashtableProcesos[sPrevCobros]).Start();
        }
      }
      else if (sNomOpcion.Equals(sRiesTerc))
      {
        if (!objHashtableProcesos.ContainsKey(sRiesTerc))
        {
          objHashtableProcesos.Add(sRiesTerc, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWRieTer.exe"));
        }
        else if (((Process) objHashtableProcesos[sRiesTerc]).HasExited)
        {
          ((Process) objHashtableProcesos[sRiesTerc]).Start();
        }
      }
    }

    
    /// Pagos
    private static void EjecutarPagosTesoreria(string sNomOpcion)
    {
      // Only one treasury payment option is checked here, so every other key leaves this method
      // without effect.
      string sPrevPagos = OpcionesDelMenu.ModuloCartera.CarteraPagos.Tesoreria.Pagos.PrevPagos;

      if (sNomOpcion.Equals(sPrevPagos))
      {
        if (!objHashtableProcesos.ContainsKey(sPrevPagos))
        {
          // The key sPrevPagos is separate from the listings key sPrevPagSoc. Restarting or
          // tracking one of them never touches the other's entry in the table.
          objHashtableProcesos.Add(sPrevPagos, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWPrevPagos.exe"));
        }
        else if (((Process) objHashtableProcesos[sPrevPagos]).HasExited)
        {
          ((Process) objHashtableProcesos[sPrevPagos]).Start();
        }
      }
    }
    #endregion

    #region Modulo de Facturacion
    /// <summary>
    /// Entry point for a node of the invoicing tree. Any exception thrown by the dispatchers, such
    /// as a process that fails to start, is caught here and shown to the user rather than passed up
    /// to the caller.
    /// </summary>
    public static void EjecutablesModFact(UltraTreeNode objUltraTreeNode)
    {
      try
      {
        // These are shared static fields set before dispatching, so they always describe the most
        // recently selected node. sCodPant is set even when the key matches no option at all.
        objUltraTreeNodeOpcionSeleccionada = objUltraTreeNode;
        string sNomOpcion = objUltraTreeNode.Key;
        // ObtenerRutaNodo computes the node's path relative to the invoicing module, and that
        // result becomes the shared screen code.
        sCodPant = ObtenerRutaNodo(Zalvovex.TiposDatos.NombresDeLosModulos.ModuloFacturacion, objUltraTreeNode);

        // All three dispatchers run for every key, and each acts only on its own constants. For
        // example, a receipts key passes unchanged through EjecutarFacturacion and
        // EjecutarListados and is handled only by EjecutarRecibos.
        EjecutarFacturacion(sNomOpcion);
        EjecutarRecibos(sNomOpcion);
        EjecutarListados(sNomOpcion);
      }
      catch (Exception exc)
      {
        // ShowDialog is modal, so the menu stays blocked until the user closes the error form.
        Zalvovex.WinForms.Util.FormException objFormException = new Zalvovex.WinForms.Util.FormException(exc);
        objFormException.ShowDialog();
      }
    }

    /// <summary>
    /// Handles the invoicing options. Eight of the nine start an external executable with the
    /// launch-or-restart steps, while renumbering opens a form in this process.
    /// </summary>
    private static void EjecutarFacturacion(string sNomOpcion)
    {
      string sFactManual = OpcionesDelMenu.ModuloFacturacion.FactManual;
      string sImpFactManu = OpcionesDelMenu.ModuloFacturacion.ImpFactManu;
      string sFactMensual = OpcionesDelMenu.ModuloFacturacion.FactMensual;
      string sReImpFactCom = OpcionesDelMenu.ModuloFacturacion.ReImpFactCom;
      string sConsFactComCli = OpcionesDelMenu.ModuloFacturacion.ConsFactComCli;
      string sContFact = OpcionesDelMenu.ModuloFacturacion.ContFact;
      string sReFactCert = OpcionesDelMenu.ModuloFacturacion.ReFactCert;
      string sContFactCert = OpcionesDelMenu.ModuloFacturacion.ContFactCert;
      string sRenumFactVen = OpcionesDelMenu.ModuloFacturacion.RenumFactVen;

      if (sNomOpcion.Equals(sFactManual))
      {	//Facturación manual
        if (!objHashtableProcesos.ContainsKey(sFactManual))
        {
          objHashtableProcesos.Add(sFactManual, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWFacInt.exe"));
        }
        else if (((Process) objHashtableProcesos[sFactManual]).HasExited)
        {
          ((Process) objHashtableProcesos[sFactManual]).Start();
        }
      }
      else if (sNomOpcion.Equals(sImpFactManu))
      { //Impresión facturas internas manuales
        if (!objHashtableProcesos.ContainsKey(sImpFactManu))
        {
          objHashtableProcesos.Add(sImpFactManu, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWImpMFac.exe"));
        }
        else if (((Process) objHashtableProcesos[sImpFactManu]).HasExited)
        {
          ((Process) objHashtableProcesos[sImpFactManu]).Start();
        }
      }
      else if (sNomOpcion.Equals(sFactMensual))
      { //Facturación mensual
        if (!objHashtableProcesos.ContainsKey(sFactMensual))
        {
          objHashtableProcesos.Add(sFactMensual, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWFacMen.exe"));
        }
        else if (((Process) objHashtableProcesos[sFactMensual]).HasExited)
        {
          ((Process) objHashtableProcesos[sFactMensual]).Start();
        }
      }
      else if (sNomOpcion.Equals(sReImpFactCom))
      { //Reimpresión de facturas comerciales
        if (!objHashtableProcesos.ContainsKey(sReImpFactCom))
        {
          objHashtableProcesos.Add(sReImpFactCom, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWRepFacCom.exe"));
        }
        else if (((Process) objHashtableProcesos[sReImpFactCom]).HasExited)
        {
          ((Process) objHashtableProcesos[sReImpFactCom]).Start();
        }
      }
      else if (sNomOpcion.Equals(sConsFactComCli))
      { //Consulta de facturas comerciales de clientes
        if (!objHashtableProcesos.ContainsKey(sConsFactComCli))
        {
          objHashtableProcesos.Add(sConsFactComCli, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWLisFCom.exe"));
        }
        else if (((Process) objHashtableProcesos[sConsFactComCli]).HasExited)
        {
          ((Process) objHashtableProcesos[sConsFactComCli]).Start();
        }
      }
      else if (sNomOpcion.Equals(sContFact))
      { //Contabilizacion facturas externas
        if (!objHashtableProcesos.ContainsKey(sContFact))
        {
          objHashtableProcesos.Add(sContFact, System.Diagnostics.Process.Start(getExecutionPath() + "\\mcfacme.exe"));
        }
        else if (((Process) objHashtableProcesos[sContFact]).HasExited)
        {
          ((Process) objHashtableProcesos[sContFact]).Start();
        }
      }
      else if (sNomOpcion.Equals(sReFactCert))
      { //Reemision facturas certificaciones
        if (!objHashtableProcesos.ContainsKey(sReFactCert))
        {
          objHashtableProcesos.Add(sReFactCert, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWReFacCer.exe"));
        }
        else if (((Process) objHashtableProcesos[sReFactCert]).HasExited)
        {
          ((Process) objHashtableProcesos[sReFactCert]).Start();
        }
      }
      else if (sNomOpcion.Equals(sContFactCert))
      { //Contabilizacion facturas certificaciones
        if (!objHashtableProcesos.ContainsKey(sContFactCert))
        {
          objHashtableProcesos.Add(sContFactCert, System.Diagnostics.Process.Start(getExecutionPath() + "\\mFACCER.exe"));
        }
        else if (((Process)objHashtableProcesos[sContFactCert]).HasExited)
        {
          ((Process)objHashtableProcesos[sContFactCert]).Start();
        }
      }
      else if (sNomOpcion.Equals(sRenumFactVen))
      { //Renumeración Facturas Venta
        // This form is not tracked in objHashtableProcesos. Each selection calls Show on whatever
        // form the getter returns, with no running-instance check.
        ORATHOR.Comunicacion.ModuloFacturacion.Facturacion.getFormRenumeracionFacturas().Show();
      }
    }

    /// <summary>
    /// Receipt printing and reprinting each start their own executable and are tracked under their
    /// own key. Having one of them running does not block the other.
    /// </summary>
    private static void EjecutarRecibos(string sNomOpcion)
    {
      string sRecImprimir = OpcionesDelMenu.ModuloFacturacion.Recibos.Impresion;
      string sRecReimprimir = OpcionesDelMenu.ModuloFacturacion.Recibos.Reimpresion;

      if (sNomOpcion.Equals(sRecImprimir))
      { // Impresión
        if (!objHashtableProcesos.ContainsKey(sRecImprimir))
        {
          objHashtableProcesos.Add(sRecImprimir, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWRecEmi.exe"));
        }
        else if (((Process) objHashtableProcesos[sRecImprimir]).HasExited)
        {
          ((Process) objHashtableProcesos[sRecImprimir]).Start();
        }
      }
      else if (sNomOpcion.Equals(sRecReimprimir))
      { // Reimpresion
        if (!objHashtableProcesos.ContainsKey(sRecReimprimir))
        {
          objHashtableProcesos.Add(sRecReimprimir, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWRecReimp.exe"));
        }
        else if (((Process) objHashtableProcesos[sRecReimprimir]).HasExited)
        {
          ((Process) objHashtableProcesos[sRecReimprimir]).Start();
        }
      }
    }

    /// <summary>
    /// The single invoicing listing option is handled as an in-process form rather than an external
    /// process.
    /// </summary>
    private static void EjecutarListados(string sNomOpcion)
    {
      string sListFactEmit = OpcionesDelMenu.ModuloFacturacion.Listados.ListFactEmit;

      if (sNomOpcion.Equals(sListFactEmit))
      {
        // Like renumbering, this skips the process table entirely, so repeated selections simply
        // call Show again on the form the getter returns.
        ORATHOR.Comunicacion.ModuloFacturacion.Listados.getListadoFacturasEmitidas().Show();
      }
    }
    #endregion

    #region Modulo imputacion de costos
    /// <summary>
    /// Entry point for a cost-imputation node, following the same steps as the invoicing entry
    /// point. The path is computed against the cost-imputation module name, and the key goes to the
    /// cost dispatchers first and then to EjecutarOrdenesTrabajo.
    /// </summary>
    public static void EjecutablesModImputacionCostos(UltraTreeNode objUltraTreeNode)
    {
      try
      {
        objUltraTreeNodeOpcionSeleccionada = objUltraTreeNode;
        string sNomOpcion = objUltraTreeNode.Key;
        sCodPant = ObtenerRutaNodo(Zalvovex.TiposDatos.NombresDeLosModulos.ModuloImputacionDeCostos, objUltraTreeNode);

        // Both calls receive the same key, and each ignores keys outside its own submenu.
        EjecutarImpCostos(sNomOpcion);
        EjecutarOrdenesTrabajo(sNomOpcion);
      }
      catch (Exception exc)
      {
        Zalvovex.WinForms.Util.FormException objFormException = new Zalvovex.WinForms.Util.FormException(exc);
        objFormException.ShowDialog();
      }
    }

    /// <summary>
    /// Fans the key out to five sub-dispatchers in a fixed order, and every one of them runs. If a
    /// key value ever appeared in two submenus, both dispatchers would act on it.
    /// </summary>
    private static void EjecutarImpCostos(string sNomOpcion)
    {
      EjecutarImpCostosFicheros(sNomOpcion);
      EjecutarImpCostosImpCostos(sNomOpcion);
      EjecutarImpCostosTrabajador(sNomOpcion);
      EjecutarImpCostosInmovilizado(sNomOpcion);

      EjecutarImpCostosConsulta(sNomOpcion);
    }

    /// <summary>
    /// Handles the cost-imputation master-file options. The first four check DevelopmentMode and,
    /// when it is set, open the form in this process through the ImputacionCostos getters.
    /// Otherwise they start the matching external executable. Article copying has no such check and
    /// always starts an external process.
    /// </summary>
    private static void EjecutarImpCostosFicheros(string sNomOpcion)
    {
      string sABCMArt = OpcionesDelMenu.ModuloImputacionCostos.Ficheros.ABCMArticulos;
      string sABCMFam = OpcionesDelMenu.ModuloImputacionCostos.Ficheros.ABCMFamilias;
      string sAsigProv = OpcionesDelMenu.ModuloImputacionCostos.Ficheros.AsigProv;
      string sAsigProvObra = OpcionesDelMenu.ModuloImputacionCostos.Ficheros.AsigProvObra;
      string sCopArt = OpcionesDelMenu.ModuloImputacionCostos.Ficheros.CopiaArt;

      if (sNomOpcion.Equals(sABCMArt))
      {
        // In development mode Show is called on every selection with no process tracking. The
        // running-instance check therefore applies only outside development mode.
        if (VelvoRia.Config.Configuration.DevelopmentMode)//Pruebas en VS Net
          ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormImputacionArticulos().Show();
        else
        {
					if (ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal().IsAccess())
					{
						if (!objHashtableProcesos.ContainsKey(sABCMArt))
						{
							objHashtableProcesos.Add(sABCMArt, System.Diagnostics.Process.Start(getExecutionPath() + "\\UTGArticulos.exe"));
						}
						else if (((Process) objHashtableProcesos[sABCMArt]).HasExited)
						{
							((Process) objHashtableProcesos[sABCMArt]).Start();
						}
					}
					else
					{
						if (!objHashtableProcesos.ContainsKey(sABCMArt))
						{
							objHashtableProcesos.Add(sABCMArt, System.Diagnostics.Process.Start(getExecutionPath() + "\\UTGArticulos.exe"));
						}
						else if (((Process)objHashtableProcesos[sABCMArt]).HasExited)
						{
							((Process)objHashtableProcesos[sABCMArt]).Start();
						}
					}
        }
      }
      else if (sNomOpcion.Equals(sABCMFam))
      {
        // Families use the same development-mode split as articles: an in-process form when the
        // flag is set, otherwise the tracked external executable.
        if (VelvoRia.Config.Configuration.DevelopmentMode)//Pruebas en VS Net
          ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormFamilias().Show();
        else
        {
          if (!objHashtableProcesos.ContainsKey(sABCMFam))
          {
            objHashtableProcesos.Add(sABCMFam, System.Diagnostics.Process.Start(getExecutionPath() + "\\UTGFamilias.exe"));
          }
          else if (((Process) objHashtableProcesos[sABCMFam]).HasExited)
          {
            ((Process) objHashtableProcesos[sABCMFam]).Start();
          }
        }
      }
      else if (sNomOpcion.Equals(sAsigProv))
      {
        // Supplier assignment follows the same development-mode split, starting its own executable
        // under its own key outside development mode.
        if (VelvoRia.Config.Configuration.DevelopmentMode)//Pruebas en VS Net
          ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormAsignacionProveedor().Show();
        else
        {
          if (!objHashtableProcesos.ContainsKey(sAsigProv))
          {
            objHashtableProcesos.Add(sAsigProv, System.Diagnostics.Process.Start(getExecutionPath() + "\\UTartpr.exe"));
          }
          else if (((Process) objHashtableProcesos[sAsigProv]).HasExited)
          {
            ((Process) objHashtableProcesos[sAsigProv]).Start();
          }
        }
      }
      else if (sNomOpcion.Equals(sAsigProvObra))
      {
        if (VelvoRia.Config.Configuration.DevelopmentMode)//Pruebas en VS Net
          ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormAsignacionProveedorObra().Show();
        else
        {
          if (!objHashtableProcesos.ContainsKey(sAsigProvObra))
          {
            objHashtableProcesos.Add(sAsigProvObra, System.Diagnostics.Process.Start(getExecutionPath() + "\\UTARTPROB.exe"));
          }
          else if (((Process) objHashtableProcesos[sAsigProvObra]).HasExited)
          {
            ((Process) objHashtableProcesos[sAsigProvObra]).Start();
          }
        }
      }
      else if (sNomOpcion.Equals(sCopArt))
      {
        // Article copying uses the launch-or-restart steps in both modes, so it is the only
        // master-file option here that always runs as a separate process.
        if (!objHashtableProcesos.ContainsKey(sCopArt))
        {
          objHashtableProcesos.Add(sCopArt, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWCArt.exe"));
        }
        else if (((Process) objHashtableProcesos[sCopArt]).HasExited)
        {
          ((Process) objHashtableProcesos[sCopArt]).Start();
        }
      }
    }
    #endregion

    #endregion Private

  }
}
