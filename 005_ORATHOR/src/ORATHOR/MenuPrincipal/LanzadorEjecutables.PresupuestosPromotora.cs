/*
 * Maps a menu option code, taken from the key of a selected tree node, to an external executable
 * and starts it, tracking one launched process per option. The two public entry points store the
 * selected node and its path in static fields, then pass the node key to private group
 * dispatchers. Each dispatcher compares the code with the option constants of its menu group and
 * ignores codes it does not recognise. Launch branches share the table objHashtableProcesos, keyed
 * by option code: the first selection starts the program and stores its Process, a later one
 * restarts it only if it has exited, and a selection while it still runs does nothing. Exceptions
 * raised while dispatching from an entry point are shown in a modal FormException dialog.
 */
using System;
using System.Diagnostics;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinStatusBar;
using Zalvovex.WinForms.Util;
using Zalvovex.TiposDatos;
using ORATHOR.Comunicacion.ModuloPresupuestosPromotora;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinEditors;
using System.Windows.Forms;
using ORATHOR.Comunicacion.ModuloPromotora;


namespace ORATHOR.MenuPrincipal
{
	/// <summary>
	/// Clase que permite lanzar los ejecutables correspondientes a cada opción del tree view.
	/// </summary>
    public partial class LanzadorEjecutables
    {
        #region Métodos

        /// <summary>
        /// Método que permite lanzar los diferentes ejecutables del módulo de promotora - Contratos - Contratos.
        /// </summary>
        /// <param name="sNomOpcion">Nombre de la opción a lanzar.</param>
        private static void EjecutarContratosContratos(string sNomOpcion)
        {
            // The option codes are read from OpcionesDelMenu on every call and compared with
            // string Equals, an ordinal case-sensitive match, so the node key must equal a
            // constant exactly. If no constant matches, the method returns without launching
            // anything. A null option code makes the first Equals call throw.
            String sMantContrato = OpcionesDelMenu.ModuloPromotora.Contratos.Cont.Modificacion;
            String sLetrasFinan = OpcionesDelMenu.ModuloPromotora.Contratos.Cont.LetrasFinan;
            String sModContAlq = OpcionesDelMenu.ModuloPromotora.Contratos.Cont.ModAlq;
            String sCambioIVA = OpcionesDelMenu.ModuloPromotora.Contratos.Cont.CambioIVA;
            String sCobroSubv = OpcionesDelMenu.ModuloPromotora.Contratos.Cont.CobroSubv;
            String sLiq80 = OpcionesDelMenu.ModuloPromotora.Contratos.Cont.Liq80;

            // The branches are tested in order and the first match wins, so at most one executable
            // is started per call.
            if (sNomOpcion.Equals(sMantContrato))
            {
                // First selection: Process.Start runs before Add, so if the executable cannot be
                // started the exception skips Add, no key is stored, and the next selection tries
                // a fresh launch. Later selections read the stored Process: if it has exited,
                // Start relaunches it with the start information kept from the first launch; if it
                // still runs nothing happens, so repeated clicks do not open a second copy.
                if (!objHashtableProcesos.ContainsKey(sMantContrato))
                    objHashtableProcesos.Add(sMantContrato, Process.Start(getExecutionPath() + @"\UWModCon.exe"));
                else
                    if (((Process)objHashtableProcesos[sMantContrato]).HasExited)
                        ((Process)objHashtableProcesos[sMantContrato]).Start();
            }
            else if (sNomOpcion.Equals(sLetrasFinan))
            {
                // Same launch-once, relaunch-after-exit pattern, keyed by this option's code so
                // its process is tracked apart from the contract maintenance one.
                if (!objHashtableProcesos.ContainsKey(sLetrasFinan))
                    objHashtableProcesos.Add(sLetrasFinan, Process.Start(getExecutionPath() + @"\UWLetaFin.exe"));
                else
                    if (((Process)objHashtableProcesos[sLetrasFinan]).HasExited)
                        ((Process)objHashtableProcesos[sLetrasFinan]).Start();
            }
            else if (sNomOpcion.Equals(sModContAlq))
            {
                // The key stored is the option code, not the executable path, so tracking is per
                // menu option.
                if (!objHashtableProcesos.ContainsKey(sModContAlq))
                    objHashtableProcesos.Add(sModContAlq, Process.Start(getExecutionPath() + @"\UWModAlq.exe"));
                else
                    if (((Process)objHashtableProcesos[sModContAlq]).HasExited)
                        ((Process)objHashtableProcesos[sModContAlq]).Start();
            }
            else if (sNomOpcion.Equals(sCambioIVA))
            {
                // The ContainsKey check is what keeps Hashtable.Add from throwing on a second
                // selection of the same option.
                if (!objHashtableProcesos.ContainsKey(sCambioIVA))
                    objHashtableProcesos.Add(sCambioIVA, Process.Start(getExecutionPath() + @"\UWMCamIVA.exe"));
                else
                    if (((Process)objHashtableProcesos[sCambioIVA]).HasExited)
                        ((Process)objHashtableProcesos[sCambioIVA]).Start();
            }
            else if (sNomOpcion.Equals(sCobroSubv))
            {
                // The executable is looked up in the folder returned by getExecutionPath, joined
                // with a backslash; a missing file makes Process.Start throw before anything is
                // stored.
                if (!objHashtableProcesos.ContainsKey(sCobroSubv))
                    objHashtableProcesos.Add(sCobroSubv, Process.Start(getExecutionPath() + @"\UWAltConSub.exe"));
                else
                    if (((Process)objHashtableProcesos[sCobroSubv]).HasExited)
                        ((Process)objHashtableProcesos[sCobroSubv]).Start();
            }
            else if (sNomOpcion.Equals(sLiq80))
            {
                // Same pattern as the branches above; if the code matched none of the six
                // constants, the method ends here without effect.
                if (!objHashtableProcesos.ContainsKey(sLiq80))
                    objHashtableProcesos.Add(sLiq80, Process.Start(getExecutionPath() + @"\mcon80.exe"));
                else
                    if (((Process)objHashtableProcesos[sLiq80]).HasExited)
                        ((Process)objHashtableProcesos[sLiq80]).Start();
            }
        }

        /// <summary>
        /// Método que permite lanzar los diferentes ejecutables del módulo de promotora - Contratos - Listados.
        /// </summary>
        /// <param name="sNomOpcion">Nombre de la opción a lanzar.</param>
        private static void EjecutarListadosContratos(string sNomOpcion)
        {
            // Contract listings; each code is its own key in the shared table, so both listings
            // can run at the same time.
            String sControlFin = OpcionesDelMenu.ModuloPromotora.Contratos.ListadosCont.ControlFin;
            String sControlRen = OpcionesDelMenu.ModuloPromotora.Contratos.ListadosCont.ControlRen;

            if (sNomOpcion.Equals(sControlFin))
            {
                // Starts the listing the first time, or restarts it only after it has exited.
                if (!objHashtableProcesos.ContainsKey(sControlFin))
                    objHashtableProcesos.Add(sControlFin, Process.Start(getExecutionPath() + @"\UWLisFinCon.exe"));
                else
                    if (((Process)objHashtableProcesos[sControlFin]).HasExited)
                        ((Process)objHashtableProcesos[sControlFin]).Start();
            }
            else if (sNomOpcion.Equals(sControlRen))
            {
                // Tracked separately from the financing listing above, following the same rules.
                if (!objHashtableProcesos.ContainsKey(sControlRen))
                    objHashtableProcesos.Add(sControlRen, Process.Start(getExecutionPath() + @"\UWLisRenCon.exe"));
                else
                    if (((Process)objHashtableProcesos[sControlRen]).HasExited)
                        ((Process)objHashtableProcesos[sControlRen]).Start();
            }
        }

        /// <summary>
        /// Método que permite lanzar los diferentes ejecutables del módulo de promotora - Escrituras - Procesos.
        /// </summary>
        /// <param name="sNomOpcion">Nombre de la opción a lanzar.</param>
        private static void EjecutarProcesosEscrituras(string sNomOpcion)
        {
            // Deed processes; the two option codes are read fresh from OpcionesDelMenu on each
            // call.
            String sReEscrituras = OpcionesDelMenu.ModuloPromotora.Escrituras.Procesos.Escrituras;
            String sCitaFirmaEsc = OpcionesDelMenu.ModuloPromotora.Escrituras.Procesos.CitaFirmaEsc;

            if (sNomOpcion.Equals(sReEscrituras))
            {
                // First selection stores the started Process; later ones restart it only once it
                // has exited.
                if (!objHashtableProcesos.ContainsKey(sReEscrituras))
                    objHashtableProcesos.Add(sReEscrituras, Process.Start(getExecutionPath() + @"\UWReEsc.exe"));
                else
                    if (((Process)objHashtableProcesos[sReEscrituras]).HasExited)
                        ((Process)objHashtableProcesos[sReEscrituras]).Start();
            }
            else if (sNomOpcion.Equals(sCitaFirmaEsc))
            {
                // An option already running is left alone, so clicking it again does not raise a
                // new window from here.
                if (!objHashtableProcesos.ContainsKey(sCitaFirmaEsc))
                    objHashtableProcesos.Add(sCitaFirmaEsc, Process.Start(getExecutionPath() + @"\UWCitFirEs.exe"));
                else
                    if (((Process)objHashtableProcesos[sCitaFirmaEsc]).HasExited)
                        ((Process)objHashtableProcesos[sCitaFirmaEsc]).Start();
            }
        }

        /// <summary>
        /// Método que permite lanzar los diferentes ejecutables del módulo de promotora - Escrituras - Listados.
        /// </summary>
        /// <param name="sNomOpcion">Nombre de la opción a lanzar.</param>
        private static void EjecutarListadosEscrituras(string sNomOpcion)
        {
            // Deed listings; four independent codes, each mapped to one executable and one table
            // entry.
            String sListSitCont = OpcionesDelMenu.ModuloPromotora.Escrituras.ListadosEsc.ListSitCont;
            String sGestionPresHip = OpcionesDelMenu.ModuloPromotora.Escrituras.ListadosEsc.GestionPresHip;
            String sCitaAFirmaEsc = OpcionesDelMenu.ModuloPromotora.Escrituras.ListadosEsc.CitaAFirmaEsc;
            String sSituDeudaCli = OpcionesDelMenu.ModuloPromotora.Escrituras.ListadosEsc.SituDeudaCli;

            if (sNomOpcion.Equals(sListSitCont))
            {
                // Launch-once, relaunch-after-exit pattern keyed by this listing's code.
                if (!objHashtableProcesos.ContainsKey(sListSitCont))
                    objHashtableProcesos.Add(sListSitCont, Process.Start(getExecutionPath() + @"\UWLisSiCo.exe"));
                else
                    if (((Process)objHashtableProcesos[sListSitCont]).HasExited)
                        ((Process)objHashtableProcesos[sListSitCont]).Start();
            }
            else if (sNomOpcion.Equals(sGestionPresHip))
            {
                // Process.Start is evaluated before Add, so a failed launch leaves no entry for
                // this code.
                if (!objHashtableProcesos.ContainsKey(sGestionPresHip))
                    objHashtableProcesos.Add(sGestionPresHip, Process.Start(getExecutionPath() + @"\UWLGesPHip.exe"));
                else
                    if (((Process)objHashtableProcesos[sGestionPresHip]).HasExited)
                        ((Process)objHashtableProcesos[sGestionPresHip]).Start();
            }
            else if (sNomOpcion.Equals(sCitaAFirmaEsc))
            {
                // Same tracking rules as the other listings in this group.
                if (!objHashtableProcesos.ContainsKey(sCitaAFirmaEsc))
                    objHashtableProcesos.Add(sCitaAFirmaEsc, Process.Start(getExecutionPath() + @"\UWLCFEsc.exe"));
                else
                    if (((Process)objHashtableProcesos[sCitaAFirmaEsc]).HasExited)
                        ((Process)objHashtableProcesos[sCitaAFirmaEsc]).Start();
            }
            else if (sNomOpcion.Equals(sSituDeudaCli))
            {
                // Last branch; a code matching none of the four constants leaves the method
                // without effect.
                if (!objHashtableProcesos.ContainsKey(sSituDeudaCli))
                    objHashtableProcesos.Add(sSituDeudaCli, Process.Start(getExecutionPath() + @"\UWLSitDeuda.exe"));
                else
                    if (((Process)objHashtableProcesos[sSituDeudaCli]).HasExited)
                        ((Process)objHashtableProcesos[sSituDeudaCli]).Start();
            }
        }

        #region EJECUTABLES MÓDULO PRESUPUESTOS PROMOTORA

        /// <summary>
        /// Método que permite lanzar los ejecutables de la opción seleccionada en el ultra tree view.
        /// </summary>
        /// <param name="objUltraTreeNode">Objeto que contiene el nodo seleccionado.</param>
        public static void EjecutablesModPresuProm(UltraTreeNode objUltraTreeNode)
        {
            try
            {
                // The node is stored before its Key is read, so with a null node this field
                // becomes null and the NullReferenceException from Key is caught below and shown
                // in the dialog.
                objUltraTreeNodeOpcionSeleccionada = objUltraTreeNode;
                string sCod = objUltraTreeNode.Key;
                // sCodPant receives the node's path within the budget module before any launch, so
                // it already reflects this selection even if the launch then fails.
                sCodPant = ObtenerRutaNodo(NombresDeLosModulos.ModuloPresupuestosPromotora, objUltraTreeNode);
                // Only the node key is passed on for dispatch; the path stored above plays no part
                // in choosing the executable.
                EjecutarEstrPresup(sCod);
            }
            catch (Exception ex)
            {
                // Exceptions from the path lookup or from starting a program, such as a missing
                // executable, end here and are shown modally instead of being passed to the
                // caller.
                FormException frmException = new FormException(ex);
                frmException.ShowDialog();
            }
        }

        /// <summary>
        /// Método que permite lanzar los diferentes ejecutables del módulo de presupuestos promotora - estructura presupuestaria.
        /// </summary>
        /// <param name="sNomOpcion">Nombre de la opción a lanzar.</param>
        private static void EjecutarEstrPresup(string sNomOpcion)
        {
            // All three group dispatchers get the same code; each acts only if the code equals one
            // of its own constants, so a code from one group passes through the other two with no
            // effect. If equal constants existed in two groups, both launches would happen in this
            // order.
            EjecutarEstrPresupProcesos(sNomOpcion);
            EjecutarEstrPresupListados(sNomOpcion);
            EjecutarEstrPresupConsultas(sNomOpcion);
        }

        /// <summary>
        /// Método que permite lanzar los ejecutables correspondientes a la parte de procesos de estructura presupuestaria en el módulo de presupuestos promotora.
        /// </summary>
        /// <param name="sNomOpcion">Nombre de la opción a ejecutar.</param>
        private static void EjecutarEstrPresupProcesos(string sNomOpcion)
        {
            // Seven process options: five start tracked executables and two open forms from the
            // budget communication module.
            String sPresupuesto = OpcionesDelMenu.ModuloPresupuestosPromotora.EstructuraPresupuestaria.Procesos.ABCMPresuPromotora;
            String sCopiaPresupuesto = OpcionesDelMenu.ModuloPresupuestosPromotora.EstructuraPresupuestaria.Procesos.CopiaPresu;
            String sVisuDevPartidas = OpcionesDelMenu.ModuloPresupuestosPromotora.EstructuraPresupuestaria.Procesos.VisuDevPartidas;
            String sVisuVencPartidas = OpcionesDelMenu.ModuloPresupuestosPromotora.EstructuraPresupuestaria.Procesos.VisuVencPartidas;
            String sActDevSubP = OpcionesDelMenu.ModuloPresupuestosPromotora.EstructuraPresupuestaria.Procesos.ActDevSubP;
            String sConfigAnalisisVia = OpcionesDelMenu.ModuloPresupuestosPromotora.EstructuraPresupuestaria.Procesos.ConfigAnalisisVia;
            string sAnalisisViab = OpcionesDelMenu.ModuloPresupuestosPromotora.EstructuraPresupuestaria.Procesos.AnalisisViabilidad;

            // Branches are tested in order and the first match wins.
            if (sNomOpcion.Equals(sPresupuesto))
            {
                // First selection starts the program and stores its Process; later ones restart it
                // only after it has exited.
                if (!objHashtableProcesos.ContainsKey(sPresupuesto))
                    objHashtableProcesos.Add(sPresupuesto, Process.Start(getExecutionPath() + @"\UTPresuA.exe"));
                else
                    if (((Process)objHashtableProcesos[sPresupuesto]).HasExited)
                        ((Process)objHashtableProcesos[sPresupuesto]).Start();
            }
            else if (sNomOpcion.Equals(sCopiaPresupuesto))
            {
                // Keyed by this option's code, so it runs independently of the budget maintenance
                // program.
                if (!objHashtableProcesos.ContainsKey(sCopiaPresupuesto))
                    objHashtableProcesos.Add(sCopiaPresupuesto, Process.Start(getExecutionPath() + @"\UWEPreCop.exe"));
                else
                    if (((Process)objHashtableProcesos[sCopiaPresupuesto]).HasExited)
                        ((Process)objHashtableProcesos[sCopiaPresupuesto]).Start();
            }
            else if (sNomOpcion.Equals(sVisuDevPartidas))
            {
                // Same launch-once, relaunch-after-exit rules as the branch above.
                if (!objHashtableProcesos.ContainsKey(sVisuDevPartidas))
                    objHashtableProcesos.Add(sVisuDevPartidas, Process.Start(getExecutionPath() + @"\UWVisPreM.exe"));
                else
                    if (((Process)objHashtableProcesos[sVisuDevPartidas]).HasExited)
                        ((Process)objHashtableProcesos[sVisuDevPartidas]).Start();
            }
            else if (sNomOpcion.Equals(sVisuVencPartidas))
            {
                // Tracked under its own key even though it sits next to the previous visualisation
                // option.
                if (!objHashtableProcesos.ContainsKey(sVisuVencPartidas))
                    objHashtableProcesos.Add(sVisuVencPartidas, Process.Start(getExecutionPath() + @"\UWVVisPrM.exe"));
                else
                    if (((Process)objHashtableProcesos[sVisuVencPartidas]).HasExited)
                        ((Process)objHashtableProcesos[sVisuVencPartidas]).Start();
            }
            else if (sNomOpcion.Equals(sActDevSubP))
            {
                // A failed Process.Start throws before Add, so no entry is stored and the next
                // click retries.
                if (!objHashtableProcesos.ContainsKey(sActDevSubP))
                    objHashtableProcesos.Add(sActDevSubP, Process.Start(getExecutionPath() + @"\UPActDevSub.exe"));
                else
                    if (((Process)objHashtableProcesos[sActDevSubP]).HasExited)
                        ((Process)objHashtableProcesos[sActDevSubP]).Start();
            }
            else if (sNomOpcion.Equals(sConfigAnalisisVia))
            {
                // Shows a form instead of starting an executable; nothing is recorded in
                // objHashtableProcesos, so every selection calls Show on whatever form the getter
                // returns.
                Comunicacion.ModuloPresupuestosPromotora.ModuloPresupuestosPromotora.getFormAnalisisViabilidad().Show();
            }
            else if (sNomOpcion.Equals(sAnalisisViab))
            {
                // Only this option has its own try block, so its exceptions do not reach the entry
                // point's dialog.
                try
                {
                    Comunicacion.ModuloPresupuestosPromotora.ModuloPresupuestosPromotora.getFormAnalisisDeViabilidad().Show();
                }
                catch (Exception)
                {
                    // If showing the form throws, the getter is called again and that form is
                    // closed; the exception is swallowed, so the user sees no error dialog for
                    // this option.
                    Comunicacion.ModuloPresupuestosPromotora.ModuloPresupuestosPromotora.getFormAnalisisDeViabilidad().Close();
                }
            }
        }

        /// <summary>
        /// Método que permite lanzar los ejecutables correspondientes a la parte de listados de estructura presupuestaria en el módulo de presupuestos promotora.
        /// </summary>
        /// <param name="sNomOpcion">Nombre de la opción a ejecutar.</param>
        private static void EjecutarEstrPresupListados(string sNomOpcion)
        {
            // Fifteen listing codes are read here; they are compared in declaration order and only
            // the first match launches.
            String sConfPresu = OpcionesDelMenu.ModuloPresupuestosPromotora.EstructuraPresupuestaria.Listados.ConfPresuProm;
            String sListPresProm_P1 = OpcionesDelMenu.ModuloPresupuestosPromotora.EstructuraPresupuestaria.Listados.ListPresProm.ModuloP1;
            String sListPresProm_P2 = OpcionesDelMenu.ModuloPresupuestosPromotora.EstructuraPresupuestaria.Listados.ListPresProm.ModuloP2;
            String sListPresSubP_S1 = OpcionesDelMenu.ModuloPresupuestosPromotora.EstructuraPresupuestaria.Listados.ListPresNivelSubP.ModuloS1;
            String sListPresSubP_S2 = OpcionesDelMenu.ModuloPresupuestosPromotora.EstructuraPresupuestaria.Listados.ListPresNivelSubP.ModuloS2;
            String sAnaCentroCoste = OpcionesDelMenu.ModuloPresupuestosPromotora.EstructuraPresupuestaria.Listados.AnaGICentroCoste;
            String sAnaCentroCosteRes = OpcionesDelMenu.ModuloPresupuestosPromotora.EstructuraPresupuestaria.Listados.AnaGICentroCosteRes;
            String sAnaCentroCosteEmp = OpcionesDelMenu.ModuloPresupuestosPromotora.EstructuraPresupuestaria.Listados.AnaGICentCosteEmp;
            String sAnaCentroCosteProm = OpcionesDelMenu.ModuloPresupuestosPromotora.EstructuraPresupuestaria.Listados.AnaGICentCosteProm;
            string sPlaGenGI = OpcionesDelMenu.ModuloPresupuestosPromotora.EstructuraPresupuestaria.Listados.PlanGenGI;
            String sAnaGIdeProm = OpcionesDelMenu.ModuloPresupuestosPromotora.EstructuraPresupuestaria.Listados.AnaGIdeProm;
            String sPlaGenGIProm = OpcionesDelMenu.ModuloPresupuestosPromotora.EstructuraPresupuestaria.Listados.PlaGenGIProm;
            String sAnaGIporProm = OpcionesDelMenu.ModuloPresupuestosPromotora.EstructuraPresupuestaria.Listados.AnaGIporProm;
            String sEstEconProm = OpcionesDelMenu.ModuloPresupuestosPromotora.EstructuraPresupuestaria.Listados.EstEconProm;
            String sControlPres = OpcionesDelMenu.ModuloPresupuestosPromotora.EstructuraPresupuestaria.Listados.ControlPres;

            if (sNomOpcion.Equals(sConfPresu))
            {
                // Launches the configuration listing once and relaunches it only after it exits.
                if (!objHashtableProcesos.ContainsKey(sConfPresu))
                    objHashtableProcesos.Add(sConfPresu, Process.Start(getExecutionPath() + @"\UWLConfPresu.exe"));
                else
                    if (((Process)objHashtableProcesos[sConfPresu]).HasExited)
                        ((Process)objHashtableProcesos[sConfPresu]).Start();
            }
            else if (sNomOpcion.Equals(sListPresProm_P1))
            {
                // P1 and P2 are separate codes with separate executables and separate table
                // entries.
                if (!objHashtableProcesos.ContainsKey(sListPresProm_P1))
                    objHashtableProcesos.Add(sListPresProm_P1, Process.Start(getExecutionPath() + @"\UWLPreProm.exe"));
                else
                    if (((Process)objHashtableProcesos[sListPresProm_P1]).HasExited)
                        ((Process)objHashtableProcesos[sListPresProm_P1]).Start();
            }
            else if (sNomOpcion.Equals(sListPresProm_P2))
            {
                // Same pattern, tracked apart from the P1 listing.
                if (!objHashtableProcesos.ContainsKey(sListPresProm_P2))
                    objHashtableProcesos.Add(sListPresProm_P2, Process.Start(getExecutionPath() + @"\UWL3PreProm.exe"));
                else
                    if (((Process)objHashtableProcesos[sListPresProm_P2]).HasExited)
                        ((Process)objHashtableProcesos[sListPresProm_P2]).Start();
            }
            else if (sNomOpcion.Equals(sListPresSubP_S1))
            {
                // S1 and S2 are likewise independent keys.
                if (!objHashtableProcesos.ContainsKey(sListPresSubP_S1))
                    objHashtableProcesos.Add(sListPresSubP_S1, Process.Start(getExecutionPath() + @"\UWL7PreHSp.exe"));
                else
                    if (((Process)objHashtableProcesos[sListPresSubP_S1]).HasExited)
                        ((Process)objHashtableProcesos[sListPresSubP_S1]).Start();
            }
            else if (sNomOpcion.Equals(sListPresSubP_S2))
            {
                // Same pattern, tracked apart from the S1 listing.
                if (!objHashtableProcesos.ContainsKey(sListPresSubP_S2))
                    objHashtableProcesos.Add(sListPresSubP_S2, Process.Start(getExecutionPath() + @"\UWLPreHSp.exe"));
                else
                    if (((Process)objHashtableProcesos[sListPresSubP_S2]).HasExited)
                        ((Process)objHashtableProcesos[sListPresSubP_S2]).Start();
            }
            else if (sNomOpcion.Equals(sAnaCentroCoste))
            {
                // UWLMapSegPre.exe is also started by the next branch under a different key, so
                // the two options hold separate Process objects and the same executable can run
                // twice, once per option.
                if (!objHashtableProcesos.ContainsKey(sAnaCentroCoste))
                    objHashtableProcesos.Add(sAnaCentroCoste, Process.Start(getExecutionPath() + @"\UWLMapSegPre.exe"));
                else
                    if (((Process)objHashtableProcesos[sAnaCentroCoste]).HasExited)
                        ((Process)objHashtableProcesos[sAnaCentroCoste]).Start();
            }
            else if (sNomOpcion.Equals(sAnaCentroCosteRes))
            {
                // Shares the executable with the branch above but not its table entry, so exiting
                // one does not affect whether the other is relaunched.
                if (!objHashtableProcesos.ContainsKey(sAnaCentroCosteRes))
                    objHashtableProcesos.Add(sAnaCentroCosteRes, Process.Start(getExecutionPath() + @"\UWLMapSegPre.exe"));
                else
                    if (((Process)objHashtableProcesos[sAnaCentroCosteRes]).HasExited)
                        ((Process)objHashtableProcesos[sAnaCentroCosteRes]).Start();
            }
            else if (sNomOpcion.Equals(sAnaCentroCosteEmp))
            {
                // Launch-once, relaunch-after-exit pattern keyed by this option.
                if (!objHashtableProcesos.ContainsKey(sAnaCentroCosteEmp))
                    objHashtableProcesos.Add(sAnaCentroCosteEmp, Process.Start(getExecutionPath() + @"\UWLLizSeg.exe"));
                else
                    if (((Process)objHashtableProcesos[sAnaCentroCosteEmp]).HasExited)
                        ((Process)objHashtableProcesos[sAnaCentroCosteEmp]).Start();
            }
            else if (sNomOpcion.Equals(sAnaCentroCosteProm))
            {
                // Same pattern with its own executable and key.
                if (!objHashtableProcesos.ContainsKey(sAnaCentroCosteProm))
                    objHashtableProcesos.Add(sAnaCentroCosteProm, Process.Start(getExecutionPath() + @"\UWLPLizSeg.exe"));
                else
                    if (((Process)objHashtableProcesos[sAnaCentroCosteProm]).HasExited)
                        ((Process)objHashtableProcesos[sAnaCentroCosteProm]).Start();
            }
            else if (sNomOpcion.Equals(sPlaGenGI))
            {
                // The key is the option code read into sPlaGenGI, matched exactly against the node
                // key.
                if (!objHashtableProcesos.ContainsKey(sPlaGenGI))
                    objHashtableProcesos.Add(sPlaGenGI, Process.Start(getExecutionPath() + @"\UWLPlanifi.exe"));
                else
                    if (((Process)objHashtableProcesos[sPlaGenGI]).HasExited)
                        ((Process)objHashtableProcesos[sPlaGenGI]).Start();
            }
            else if (sNomOpcion.Equals(sAnaGIdeProm))
            {
                // Same tracking rules as the other listings.
                if (!objHashtableProcesos.ContainsKey(sAnaGIdeProm))
                    objHashtableProcesos.Add(sAnaGIdeProm, Process.Start(getExecutionPath() + @"\UWAGIProm.exe"));
                else
                    if (((Process)objHashtableProcesos[sAnaGIdeProm]).HasExited)
                        ((Process)objHashtableProcesos[sAnaGIdeProm]).Start();
            }
            else if (sNomOpcion.Equals(sPlaGenGIProm))
            {
                // Tracked separately from the general planning listing above.
                if (!objHashtableProcesos.ContainsKey(sPlaGenGIProm))
                    objHashtableProcesos.Add(sPlaGenGIProm, Process.Start(getExecutionPath() + @"\UWLPlaProm.exe"));
                else
                    if (((Process)objHashtableProcesos[sPlaGenGIProm]).HasExited)
                        ((Process)objHashtableProcesos[sPlaGenGIProm]).Start();
            }
            else if (sNomOpcion.Equals(sAnaGIporProm))
            {
                // Same launch-once, relaunch-after-exit pattern.
                if (!objHashtableProcesos.ContainsKey(sAnaGIporProm))
                    objHashtableProcesos.Add(sAnaGIporProm, Process.Start(getExecutionPath() + @"\UWLAnaProm.exe"));
                else
                    if (((Process)objHashtableProcesos[sAnaGIporProm]).HasExited)
                        ((Process)objHashtableProcesos[sAnaGIporProm]).Start();
            }
            else if (sNomOpcion.Equals(sEstEconProm))
            {
                // Same pattern; exceptions from the launch go up to the entry point.
                if (!objHashtableProcesos.ContainsKey(sEstEconProm))
                    objHashtableProcesos.Add(sEstEconProm, Process.Start(getExecutionPath() + @"\UWEstEcoP.exe"));
                else
                    if (((Process)objHashtableProcesos[sEstEconProm]).HasExited)
                        ((Process)objHashtableProcesos[sEstEconProm]).Start();
            }
            else if (sNomOpcion.Equals(sControlPres))
            {
                // Last listing branch; an unmatched code leaves the method without effect.
                if (!objHashtableProcesos.ContainsKey(sControlPres))
                    objHashtableProcesos.Add(sControlPres, Process.Start(getExecutionPath() + @"\UWContPre.exe"));
                else
                    if (((Process)objHashtableProcesos[sControlPres]).HasExited)
                        ((Process)objHashtableProcesos[sControlPres]).Start();
            }
        }

        /// <summary>
        /// Método que permite lanzar los ejecutables correspondientes a la parte de consultas de estructura presupuestaria en el módulo de presupuestos promotora.
        /// </summary>
        /// <param name="sNomOpcion">Nombre de la opción a ejecutar.</param>
        private static void EjecutarEstrPresupConsultas(string sNomOpcion)
        {
            // Two query options, each mapped to its own executable and table entry.
            String sListDif = OpcionesDelMenu.ModuloPresupuestosPromotora.EstructuraPresupuestaria.Consultas.ListDif;
            String sListCostos = OpcionesDelMenu.ModuloPresupuestosPromotora.EstructuraPresupuestaria.Consultas.ListCostos;

            if (sNomOpcion.Equals(sListDif))
            {
                // First selection starts the query program; later ones restart it only after it
                // exits.
                if (!objHashtableProcesos.ContainsKey(sListDif))
                    objHashtableProcesos.Add(sListDif, Process.Start(getExecutionPath() + @"\UWCCommovg.exe"));
                else
                    if (((Process)objHashtableProcesos[sListDif]).HasExited)
                        ((Process)objHashtableProcesos[sListDif]).Start();
            }
            else if (sNomOpcion.Equals(sListCostos))
            {
                // Same pattern, tracked apart from the query above.
                if (!objHashtableProcesos.ContainsKey(sListCostos))
                    objHashtableProcesos.Add(sListCostos, Process.Start(getExecutionPath() + @"\UWCCCommovg.exe"));
                else
                    if (((Process)objHashtableProcesos[sListCostos]).HasExited)
                        ((Process)objHashtableProcesos[sListCostos]).Start();
            }
        }
        #endregion

        #region EJECUTABLES MÓDULO Gestión

        /// <summary>
        /// Método que permite lanzar los ejecutables de la opción seleccionada en el ultra tree view.
        /// </summary>
        /// <param name="objUltraTreeNode">Objeto que contiene el nodo seleccionado.</param>
        public static void EjecutablesModGestion(UltraTreeNode objUltraTreeNode)
        {
            try
            {
                // The node and its path in the management module are stored before dispatch, as in
                // the budget entry point, so they reflect this selection even if launching fails.
                objUltraTreeNodeOpcionSeleccionada = objUltraTreeNode;
                string sCod = objUltraTreeNode.Key;
                sCodPant = ObtenerRutaNodo(NombresDeLosModulos.ModuloGestion, objUltraTreeNode);
                // The four group dispatchers are called in sequence with the same code; each
                // ignores codes outside its group. If one throws, the later groups are skipped and
                // the error is shown below.
                EjecutarModGestionCC(sCod);
                EjecutarModGestionRecibos(sCod);
                EjecutarModGestionCostos(sCod);
                EjecutarModGestionInformes(sCod);
            }
            catch (Exception ex)
            {
                // Any exception from path lookup or launching is shown modally and not passed to
                // the caller.
                FormException frmException = new FormException(ex);
                frmException.ShowDialog();
            }
        }

        /// <summary>
        /// Método que permite lanzar los diferentes ejecutables del módulo de gestión - Centros de Coste.
        /// </summary>
        /// <param name="sNomOpcion">Nombre de la opción a lanzar.</param>
        private static void EjecutarModGestionCC(string sNomOpcion)
        {
            // Six cost centre options, matched in order with exact string comparison.
            String sConfCC = OpcionesDelMenu.ModuloGestion.CentrosCostos.ConfiguracionCC;
            String sFacturacion = OpcionesDelMenu.ModuloGestion.CentrosCostos.Facturacion;
            String sImpFact = OpcionesDelMenu.ModuloGestion.CentrosCostos.ImpFact;
            String sABCMFact = OpcionesDelMenu.ModuloGestion.CentrosCostos.ABCMFact;
            String sPrecVenta = OpcionesDelMenu.ModuloGestion.CentrosCostos.PrecVenta;
            String sContabilizacion = OpcionesDelMenu.ModuloGestion.CentrosCostos.Contabilizacion;

            if (sNomOpcion.Equals(sConfCC))
            {
                // First selection stores the started Process; later ones restart it only once it
                // has exited.
                if (!objHashtableProcesos.ContainsKey(sConfCC))
                    objHashtableProcesos.Add(sConfCC, Process.Start(getExecutionPath() + @"\UTADMON1.exe"));
                else
                    if (((Process)objHashtableProcesos[sConfCC]).HasExited)
                        ((Process)objHashtableProcesos[sConfCC]).Start();
            }
            else if (sNomOpcion.Equals(sFacturacion))
            {
                // Keyed by this option's code, independent of the configuration program.
                if (!objHashtableProcesos.ContainsKey(sFacturacion))
                    objHashtableProcesos.Add(sFacturacion, Process.Start(getExecutionPath() + @"\manalcc.exe"));
                else
                    if (((Process)objHashtableProcesos[sFacturacion]).HasExited)
                        ((Process)objHashtableProcesos[sFacturacion]).Start();
            }
            else if (sNomOpcion.Equals(sImpFact))
            {
                // Same launch-once, relaunch-after-exit rules.
                if (!objHashtableProcesos.ContainsKey(sImpFact))
                    objHashtableProcesos.Add(sImpFact, Process.Start(getExecutionPath() + @"\UWImpMFac.exe"));
                else
                    if (((Process)objHashtableProcesos[sImpFact]).HasExited)
                        ((Process)objHashtableProcesos[sImpFact]).Start();
            }
            else if (sNomOpcion.Equals(sABCMFact))
            {
                // Same pattern with its own executable and key.
                if (!objHashtableProcesos.ContainsKey(sABCMFact))
                    objHashtableProcesos.Add(sABCMFact, Process.Start(getExecutionPath() + @"\mfaccc.exe"));
                else
                    if (((Process)objHashtableProcesos[sABCMFact]).HasExited)
                        ((Process)objHashtableProcesos[sABCMFact]).Start();
            }
            else if (sNomOpcion.Equals(sPrecVenta))
            {
                // A failed launch throws before Add, leaving no entry for this code.
                if (!objHashtableProcesos.ContainsKey(sPrecVenta))
                    objHashtableProcesos.Add(sPrecVenta, Process.Start(getExecutionPath() + @"\mTPVCen.exe"));
                else
                    if (((Process)objHashtableProcesos[sPrecVenta]).HasExited)
                        ((Process)objHashtableProcesos[sPrecVenta]).Start();
            }
            else if (sNomOpcion.Equals(sContabilizacion))
            {
                // Last branch of the group; unmatched codes fall through with no effect.
                if (!objHashtableProcesos.ContainsKey(sContabilizacion))
                    objHashtableProcesos.Add(sContabilizacion, Process.Start(getExecutionPath() + @"\mcfacme.exe"));
                else
                    if (((Process)objHashtableProcesos[sContabilizacion]).HasExited)
                        ((Process)objHashtableProcesos[sContabilizacion]).Start();
            }
        }

        /// <summary>
        /// Método que permite lanzar los diferentes ejecutables del módulo de gestión - Recibos.
        /// </summary>
        /// <param name="sNomOpcion">Nombre de la opción a lanzar.</param>
        private static void EjecutarModGestionRecibos(string sNomOpcion)
        {
            // Receipt options: printing and reprinting are separate keys and can run together.
            String sImprimir = OpcionesDelMenu.ModuloGestion.Recibos.Impresion;
            String sReimpresion = OpcionesDelMenu.ModuloGestion.Recibos.ReImpresion;

            if (sNomOpcion.Equals(sImprimir))
            {
                // Launches once, then restarts only after the process has exited.
                if (!objHashtableProcesos.ContainsKey(sImprimir))
                    objHashtableProcesos.Add(sImprimir, Process.Start(getExecutionPath() + @"\UWRecEmi.exe"));
                else
                    if (((Process)objHashtableProcesos[sImprimir]).HasExited)
                        ((Process)objHashtableProcesos[sImprimir]).Start();
            }
            else if (sNomOpcion.Equals(sReimpresion))
            {
                // Same pattern, tracked apart from the printing option.
                if (!objHashtableProcesos.ContainsKey(sReimpresion))
                    objHashtableProcesos.Add(sReimpresion, Process.Start(getExecutionPath() + @"\UWRecReimp.exe"));
                else
                    if (((Process)objHashtableProcesos[sReimpresion]).HasExited)
                        ((Process)objHashtableProcesos[sReimpresion]).Start();
            }
        }

        /// <summary>
        /// Método que permite lanzar los diferentes ejecutables del módulo de gestión - Costos.
        /// </summary>
        /// <param name="sNomOpcion">Nombre de la opción a lanzar.</param>
        private static void EjecutarModGestionCostos(string sNomOpcion)
        {
            // Single option group; any other code makes this method do nothing.
            String sAnalCostos = OpcionesDelMenu.ModuloGestion.Costos.AnalCostos;

            if (sNomOpcion.Equals(sAnalCostos))
            {
                // Starts the cost analysis program once and relaunches it only after it exits.
                if (!objHashtableProcesos.ContainsKey(sAnalCostos))
                    objHashtableProcesos.Add(sAnalCostos, Process.Start(getExecutionPath() + @"\macosto.exe"));
                else
                    if (((Process)objHashtableProcesos[sAnalCostos]).HasExited)
                        ((Process)objHashtableProcesos[sAnalCostos]).Start();
            }
        }

        /// <summary>
        /// Método que permite lanzar los diferentes ejecutables del módulo de gestión - Informes.
        /// </summary>
        /// <param name="sNomOpcion">Nombre de la opción a lanzar.</param>
        private static void EjecutarModGestionInformes(string sNomOpcion)
        {
            // Single option group; other codes leave this method without effect.
            String sParteDiario = OpcionesDelMenu.ModuloGestion.Informes.ParteDiario;

            if (sNomOpcion.Equals(sParteDiario))
            {
                // Same launch-once, relaunch-after-exit pattern keyed by this report's code.
                if (!objHashtableProcesos.ContainsKey(sParteDiario))
                    objHashtableProcesos.Add(sParteDiario, Process.Start(getExecutionPath() + @"\UWParDiarios.exe"));
                else
                    if (((Process)objHashtableProcesos[sParteDiario]).HasExited)
                        ((Process)objHashtableProcesos[sParteDiario]).Start();
            }
        }
        #endregion

        #endregion
    }
}
