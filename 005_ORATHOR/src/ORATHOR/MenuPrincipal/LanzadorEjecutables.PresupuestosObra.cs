/*
 * Maps menu option codes from the Presupuestos y Obra, CRM and Workflow menus to actions. Most
 * options start an external executable from the application's startup folder, while the rest show
 * an in-process form returned by a static getter. Started processes are kept in one static
 * Hashtable keyed by option code and shared by every dispatcher here, so selecting the same option
 * again reuses the stored Process: nothing happens while it runs, and it is started again once it
 * has exited. Each dispatcher compares the code against its own option constants and returns after
 * the first match, doing nothing when none matches. The CRM and Workflow entry points record the
 * selected tree node and its path in class state, then show any exception in a dialog.
 */
using System;
using System.Windows.Forms;

using Infragistics.Win.UltraWinTree;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;

using BrariTor;
using Zalvovex.TiposDatos;

using VelvoRia.Config;

namespace ORATHOR.MenuPrincipal
{
    public partial class LanzadorEjecutables
    {
        /// <summary>
        /// Computed once at type initialization by appending a fixed relative file path to the
        /// startup folder. Application.StartupPath does not depend on the current working
        /// directory, so later directory changes do not affect this value.
        /// </summary>
        private static string sDesarrollo = getExecutionPath() + "\\VariablesEntorno\\Desarrollo.zalvovex"; 

		/// <summary>
		/// Registry of started external processes, shared by all dispatchers in this file. The key
		/// is the menu option code, or the literal "ModuloInformes", and the value is the Process
		/// returned when that program was first started. Entries are only ever added here, never
		/// removed, so a key stays after its process exits; that is what lets a later selection
		/// restart the same Process object. Because the Hashtable is non-generic, every read casts
		/// back to Process. Codes from different menus that are equal strings would share one
		/// entry.
		/// </summary>
		static Hashtable objHashtableProcesos = new Hashtable();

		/// <summary>
		/// Lanza un proceso con el ejecutable correspondiente a la opcion del menu de Presupuesto y Obra
		/// </summary>
		/// <param name="sNomOpcion">Código de la opcion del menu</param>
        private static void EjecutarPOPresupuestos(string sNomOpcion)
        {
            // The thirteen option codes are read up front so that each branch can compare against
            // them and also use the same value as its Hashtable key. Two of them, ImpPresu and
            // BorrarPresupuesto, open forms instead of starting processes.
            String sEjecutable1 = OpcionesDelMenu.ModuloPresupuestosObra.Presu.ABCMObra;
            String sEjecutable2 = OpcionesDelMenu.ModuloPresupuestosObra.Presu.EliminarObra;
            String sEjecutable3 = OpcionesDelMenu.ModuloPresupuestosObra.Presu.ABCMPresu;
            String sEjecutable4 = OpcionesDelMenu.ModuloPresupuestosObra.Presu.ABCMUnit2;
            String sEjecutable5 = OpcionesDelMenu.ModuloPresupuestosObra.Presu.ABCMRel;
            String sEjecutable6 = OpcionesDelMenu.ModuloPresupuestosObra.Presu.ActPrecUnit;
            String sEjecutable7 = OpcionesDelMenu.ModuloPresupuestosObra.Presu.Porcentajes;
            String sEjecutable8 = OpcionesDelMenu.ModuloPresupuestosObra.Presu.CopiarPresuAPresu;
            String sEjecutable9 = OpcionesDelMenu.ModuloPresupuestosObra.Presu.CopiarCapAPresu;
            String sEjecutable10 = OpcionesDelMenu.ModuloPresupuestosObra.Presu.CopiarPartACap;
            String sEjecutable11 = OpcionesDelMenu.ModuloPresupuestosObra.Presu.ImpPresu;
            String sEjecutable12 = OpcionesDelMenu.ModuloPresupuestosObra.Presu.PresuAWord;
            String sEjecutable13 = OpcionesDelMenu.ModuloPresupuestosObra.Presu.BorrarPresupuesto;


            // This launch-or-reuse pattern is repeated in every executable branch. The first
            // selection starts the program and stores its Process. Later selections look it up,
            // and only if HasExited is true do they call Start again on that same object, which
            // relaunches it with the file name it was first started with. While the program is
            // still running, a repeated selection does nothing visible.
            if (sNomOpcion.Equals(sEjecutable1))
            {
                if (objHashtableProcesos.ContainsKey(sEjecutable1) == false)
                {
                    // Process.Start is evaluated before Add. If the launch throws, for example
                    // because the file is not in the startup folder, no entry is stored and the
                    // next selection tries the launch again. The path is the startup folder, a
                    // backslash and the file name.
                    objHashtableProcesos.Add(sEjecutable1, Process.Start(getExecutionPath() + ("\\UTOBRAS.exe")));
                }
                else
                {
                    // The cast relies on every stored value being a Process. HasExited separates a
                    // finished program, which is restarted, from one that is still running, which
                    // is left alone.
                    if (((Process)objHashtableProcesos[sEjecutable1]).HasExited == true)
                        ((Process)objHashtableProcesos[sEjecutable1]).Start();
                }
                // Returning after a match skips the remaining comparisons. An option code that
                // matches no branch falls through, and the method ends without doing anything.
                return;
            }
            // Within each branch the same variable serves as the ContainsKey, Add and lookup key.
            // Mixing variables would let Add throw on a duplicate key or restart the wrong
            // process.
            if (sNomOpcion.Equals(sEjecutable2))
            {
                if (objHashtableProcesos.ContainsKey(sEjecutable2) == false)
                {
                    objHashtableProcesos.Add(sEjecutable2, Process.Start(getExecutionPath() + ("\\UWBorObra.exe")));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sEjecutable2]).HasExited == true)
                        ((Process)objHashtableProcesos[sEjecutable2]).Start();
                }
                return;
            }
            if (sNomOpcion.Equals(sEjecutable3))
            {
                if (objHashtableProcesos.ContainsKey(sEjecutable3) == false)
                {
                    objHashtableProcesos.Add(sEjecutable3, Process.Start(getExecutionPath() + ("\\mpreobr.exe")));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sEjecutable3]).HasExited == true)
                        ((Process)objHashtableProcesos[sEjecutable3]).Start();
                }
                return;
            }
            if (sNomOpcion.Equals(sEjecutable4))
            {
                if (objHashtableProcesos.ContainsKey(sEjecutable4) == false)
                {
                    objHashtableProcesos.Add(sEjecutable4, Process.Start(getExecutionPath() + ("\\UTAPARUNI.exe")));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sEjecutable4]).HasExited == true)
                        ((Process)objHashtableProcesos[sEjecutable4]).Start();
                }
                return;
            }
            if (sNomOpcion.Equals(sEjecutable5))
            {
                if (objHashtableProcesos.ContainsKey(sEjecutable5) == false)
                {
                    objHashtableProcesos.Add(sEjecutable5, Process.Start(getExecutionPath() + ("\\UWRPtoCto.exe")));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sEjecutable5]).HasExited == true)
                        ((Process)objHashtableProcesos[sEjecutable5]).Start();
                }
                return;
            }
            if (sNomOpcion.Equals(sEjecutable6))
            {
                if (objHashtableProcesos.ContainsKey(sEjecutable6) == false)
                {
                    objHashtableProcesos.Add(sEjecutable6, Process.Start(getExecutionPath() + ("\\UWActPObr.exe")));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sEjecutable6]).HasExited == true)
                        ((Process)objHashtableProcesos[sEjecutable6]).Start();
                }
                return;
            }
            if (sNomOpcion.Equals(sEjecutable7))
            {
                if (objHashtableProcesos.ContainsKey(sEjecutable7) == false)
                {
                    objHashtableProcesos.Add(sEjecutable7, Process.Start(getExecutionPath() + ("\\UWPRECIOVENTA.exe")));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sEjecutable7]).HasExited == true)
                        ((Process)objHashtableProcesos[sEjecutable7]).Start();
                }
                return;
            }
            if (sNomOpcion.Equals(sEjecutable8))
            {
                if (objHashtableProcesos.ContainsKey(sEjecutable8) == false)
                {
                    objHashtableProcesos.Add(sEjecutable8, Process.Start(getExecutionPath() + ("\\UWCOPIAPRESUPU.exe")));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sEjecutable8]).HasExited == true)
                        ((Process)objHashtableProcesos[sEjecutable8]).Start();
                }
                return;
            }
            if (sNomOpcion.Equals(sEjecutable9))
            {
                if (objHashtableProcesos.ContainsKey(sEjecutable9) == false)
                {
                    objHashtableProcesos.Add(sEjecutable9, Process.Start(getExecutionPath() + ("\\UWCOPIACAPITULO.exe")));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sEjecutable9]).HasExited == true)
                        ((Process)objHashtableProcesos[sEjecutable9]).Start();
                }
                return;
            }
            if (sNomOpcion.Equals(sEjecutable10))
            {
                if (objHashtableProcesos.ContainsKey(sEjecutable10) == false)
                {
                    objHashtableProcesos.Add(sEjecutable10, Process.Start(getExecutionPath() + ("\\UWCOPIADESCOMP.exe")));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sEjecutable10]).HasExited == true)
                        ((Process)objHashtableProcesos[sEjecutable10]).Start();
                }
                return;
            }
            // This option does not start a program. It shows a form from the communication layer
            // in this process, so nothing is tracked in the Hashtable, and each selection calls
            // Show on whatever the getter returns.
            if (sNomOpcion.Equals(sEjecutable11))
            {
                ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloPresupuestosObra.getFormImportacionBC3().Show();
                return;
            }
            // Back to the launch-or-reuse pattern. Note that the option between two in-process
            // forms still uses the process table.
            if (sNomOpcion.Equals(sEjecutable12))
            {
                if (objHashtableProcesos.ContainsKey(sEjecutable12) == false)
                {
                    objHashtableProcesos.Add(sEjecutable12, Process.Start(getExecutionPath() + ("\\UWComPre.exe")));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sEjecutable12]).HasExited == true)
                        ((Process)objHashtableProcesos[sEjecutable12]).Start();
                }
                return;
            }
            // Like the import option, budget deletion is handled by an in-process form rather than
            // an external executable, so no Process entry is created for this code.
            if (sNomOpcion.Equals(sEjecutable13))
            {
                ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloPresupuestosObra.getFormBorrarPresupuesto().Show();
                return;
            }
		}

		/// <summary>
		/// Lanza un proceso con el ejecutable correspondiente a la opcion del menu de PO Mediciones
		/// </summary>
		/// <param name="sNomOpcion">Código de la opcion del menu</param>
        private static void EjecutarPOMediciones(string sNomOpcion)
        {
            // Five measurement options, each handled with the launch-or-reuse pattern against the
            // shared Hashtable; none of them opens an in-process form.
            String sEjecutable1 = OpcionesDelMenu.ModuloPresupuestosObra.Mediciones.MedicionesPro;
            String sEjecutable2 = OpcionesDelMenu.ModuloPresupuestosObra.Mediciones.MedicionesCert;
            String sEjecutable3 = OpcionesDelMenu.ModuloPresupuestosObra.Mediciones.FactCert;
            String sEjecutable4 = OpcionesDelMenu.ModuloPresupuestosObra.Mediciones.BorrarMedPro;
            String sEjecutable5 = OpcionesDelMenu.ModuloPresupuestosObra.Mediciones.BorrarMedCert;

            if (sNomOpcion.Equals(sEjecutable1))
            {
                if (objHashtableProcesos.ContainsKey(sEjecutable1) == false)
                {
                    objHashtableProcesos.Add(sEjecutable1, Process.Start(getExecutionPath() + ("\\UWMEDPROD.exe")));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sEjecutable1]).HasExited == true)
                        ((Process)objHashtableProcesos[sEjecutable1]).Start();
                }
                return;
            }
            if (sNomOpcion.Equals(sEjecutable2))
            {
                if (objHashtableProcesos.ContainsKey(sEjecutable2) == false)
                {
                    objHashtableProcesos.Add(sEjecutable2, Process.Start(getExecutionPath() + ("\\mmedcert.exe")));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sEjecutable2]).HasExited == true)
                        ((Process)objHashtableProcesos[sEjecutable2]).Start();
                }
                return;
            }
            if (sNomOpcion.Equals(sEjecutable3))
            {
                if (objHashtableProcesos.ContainsKey(sEjecutable3) == false)
                {
                    objHashtableProcesos.Add(sEjecutable3, Process.Start(getExecutionPath() + ("\\mfescer.exe")));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sEjecutable3]).HasExited == true)
                        ((Process)objHashtableProcesos[sEjecutable3]).Start();
                }
                return;
            }
            if (sNomOpcion.Equals(sEjecutable4))
            {
                if (objHashtableProcesos.ContainsKey(sEjecutable4) == false)
                {
                    objHashtableProcesos.Add(sEjecutable4, Process.Start(getExecutionPath() + ("\\UWBMedP.exe")));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sEjecutable4]).HasExited == true)
                        ((Process)objHashtableProcesos[sEjecutable4]).Start();
                }
                return;
            }
            if (sNomOpcion.Equals(sEjecutable5))
            {
                if (objHashtableProcesos.ContainsKey(sEjecutable5) == false)
                {
                    objHashtableProcesos.Add(sEjecutable5, Process.Start(getExecutionPath() + ("\\UWBMedC.exe")));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sEjecutable5]).HasExited == true)
                        ((Process)objHashtableProcesos[sEjecutable5]).Start();
                }
                return;
            }
		}


        /// <summary>
        /// Subcontract options are all in-process forms fetched from ModuloSubcontratas. Nothing is
        /// added to the process table, and repeated selections call Show again on whatever the
        /// getters return.
        /// </summary>
        private static void EjecutarPOSubcontratas(string sNomOpcion)
        {
            if (sNomOpcion.Equals(OpcionesDelMenu.ModuloPresupuestosObra.MSubcontratas.NecesidadesCompraS))
            {
                ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.GetFormNecesidadesSubcontratas().Show();
                return;
            }
            if (sNomOpcion.Equals(OpcionesDelMenu.ModuloPresupuestosObra.MSubcontratas.IntroduccionCondicionesRecibidasS))
            {
                ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.getFormIntroduccionCondicionesRecibidasSubcontratas().Show();
                return;
            }
            if (sNomOpcion.Equals(OpcionesDelMenu.ModuloPresupuestosObra.MSubcontratas.AsignacionProveedoresS))
            {
                // Assignment and authorization share one form getter. The string argument passed
                // to it is the only difference between this option and the next.
                ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.getFormAsignacionProveedoresSubcontratas("AsignacionProveedores").Show();
                return;
            }
            if (sNomOpcion.Equals(OpcionesDelMenu.ModuloPresupuestosObra.MSubcontratas.AutorizacionProveedoresS))
            {
                ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.getFormAsignacionProveedoresSubcontratas("AutorizacionProveedores").Show();
                return;
            }

            if (sNomOpcion.Equals(OpcionesDelMenu.ModuloPresupuestosObra.MSubcontratas.GeneracionSubcontratas))
            {
                ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.GetFormGeneracionSubcontratas().Show();
                return;
            }

            if (sNomOpcion.Equals(OpcionesDelMenu.ModuloPresupuestosObra.MSubcontratas.MantenimientoSubcontratas))
            {
                ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.GetFormMantenimientoSubcontratas().Show();
                return;
            }

            // Last comparison in this method. An unknown code leaves the method without showing
            // anything.
            if (sNomOpcion.Equals(OpcionesDelMenu.ModuloPresupuestosObra.MSubcontratas.IntroduccionFacturasSubcontratas))
            {
                
                ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.getFormIntroduccionFacturasSubcontratas().Show();
                return;
            }
        }

        /// <summary>
        /// Both new-budget options are in-process forms from PresupuestosObra, so the process table
        /// is not involved.
        /// </summary>
        private static void EjecutarPOPresupuestosNuevos(string sNomOpcion)
        {
            if (sNomOpcion.Equals(OpcionesDelMenu.ModuloPresupuestosObra.MPresupuestos.ExploradorPresupuestos))
            {
                // The explorer is shown only when Configuration.DevelopmentMode is true. Otherwise
                // the option is consumed silently: the method returns without showing or logging
                // anything.
                if (Configuration.DevelopmentMode == true)
                    ORATHOR.Comunicacion.ModuloPresupuestosObra.PresupuestosObra.getFormExploradorPresupuestos().Show();
                return;
            }

            if (sNomOpcion.Equals(OpcionesDelMenu.ModuloPresupuestosObra.MPresupuestos.ImpPresu_nuevo))
            {
                ORATHOR.Comunicacion.ModuloPresupuestosObra.PresupuestosObra.getFormImportacionExportacionBC3().Show();
                return;
            }
        }
		/// <summary>
		/// Lanza un proceso con el ejecutable correspondiente a la opcion del menu de PO Informes
		/// </summary>
		/// <param name="sNomOpcion">Código de la opcion del menu</param>
        private static void EjecutablesPresuObraMI(string sNomOpcion)
        {
            // Forwards the same code to all three report dispatchers in turn. A return inside one
            // of them only leaves that dispatcher, so the code is still compared in the following
            // ones. With distinct codes at most one acts, and a code matching none of them does
            // nothing.
            EjecutarMIInformes(sNomOpcion);
            EjecutarMIOtrosInformes(sNomOpcion);
            EjecutarMICostos(sNomOpcion);
        }


        /// <summary>
        /// Twelve report options, all started as external programs with the launch-or-reuse
        /// pattern. Three of the codes come from the nested InfCostosDes group but are keyed and
        /// handled exactly like the rest.
        /// </summary>
        private static void EjecutarMIInformes(string sNomOpcion)
        {
            string sEjecutable1 = OpcionesDelMenu.ModuloPresupuestosObra.InformesObra.Informes.InfObra;
            string sEjecutable2 = OpcionesDelMenu.ModuloPresupuestosObra.InformesObra.Informes.InfObraII;
            string sEjecutable3 = OpcionesDelMenu.ModuloPresupuestosObra.InformesObra.Informes.InfArbMaes;
            string sEjecutable4 = OpcionesDelMenu.ModuloPresupuestosObra.InformesObra.Informes.InfObraPres;
            string sEjecutable5 = OpcionesDelMenu.ModuloPresupuestosObra.InformesObra.Informes.Acopio;
            string sEjecutable6 = OpcionesDelMenu.ModuloPresupuestosObra.InformesObra.Informes.InfCostosDes.DesCostosDes;
            string sEjecutable7 = OpcionesDelMenu.ModuloPresupuestosObra.InformesObra.Informes.InfCostosDes.AcuCostosDes;
            string sEjecutable8 = OpcionesDelMenu.ModuloPresupuestosObra.InformesObra.Informes.InfCostosDes.CtaExpDes;
            string sEjecutable9 = OpcionesDelMenu.ModuloPresupuestosObra.InformesObra.Informes.ObrasAdj;
            string sEjecutable10 = OpcionesDelMenu.ModuloPresupuestosObra.InformesObra.Informes.DescPtes;
            string sEjecutable11 = OpcionesDelMenu.ModuloPresupuestosObra.InformesObra.Informes.CierreMed;
            string sEjecutable12 = OpcionesDelMenu.ModuloPresupuestosObra.InformesObra.Informes.FechaEnt;

            if (sNomOpcion.Equals(sEjecutable1))
            {
                if (objHashtableProcesos.ContainsKey(sEjecutable1) == false)
                {
                    objHashtableProcesos.Add(sEjecutable1, Process.Start(getExecutionPath() + ("\\UWINFORMESOBRAS.exe")));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sEjecutable1]).HasExited == true)
                        ((Process)objHashtableProcesos[sEjecutable1]).Start();
                }
                return;
            }
            if (sNomOpcion.Equals(sEjecutable2))
            {
                if (objHashtableProcesos.ContainsKey(sEjecutable2) == false)
                {
                    objHashtableProcesos.Add(sEjecutable2, Process.Start(getExecutionPath() + ("\\uwInfPreO.exe")));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sEjecutable2]).HasExited == true)
                        ((Process)objHashtableProcesos[sEjecutable2]).Start();
                }
                return;
            }
            if (sNomOpcion.Equals(sEjecutable3))
            {
                if (objHashtableProcesos.ContainsKey(sEjecutable3) == false)
                {
                    objHashtableProcesos.Add(sEjecutable3, Process.Start(getExecutionPath() + ("\\UWIMaestro.exe")));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sEjecutable3]).HasExited == true)
                        ((Process)objHashtableProcesos[sEjecutable3]).Start();
                }
                return;
            }
            if (sNomOpcion.Equals(sEjecutable4))
            {
                if (objHashtableProcesos.ContainsKey(sEjecutable4) == false)
                {
                    objHashtableProcesos.Add(sEjecutable4, Process.Start(getExecutionPath() + ("\\UWLISTADOS.exe")));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sEjecutable4]).HasExited == true)
                        ((Process)objHashtableProcesos[sEjecutable4]).Start();
                }
                return;
            }
            if (sNomOpcion.Equals(sEjecutable5))
            {
                if (objHashtableProcesos.ContainsKey(sEjecutable5) == false)
                {
                    objHashtableProcesos.Add(sEjecutable5, Process.Start(getExecutionPath() + ("\\UWACOPNECESI.exe")));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sEjecutable5]).HasExited == true)
                        ((Process)objHashtableProcesos[sEjecutable5]).Start();
                }
                return;
            }
            if (sNomOpcion.Equals(sEjecutable6))
            {
                if (objHashtableProcesos.ContainsKey(sEjecutable6) == false)
                {
                    objHashtableProcesos.Add(sEjecutable6, Process.Start(getExecutionPath() + ("\\UWDesCDes.exe")));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sEjecutable6]).HasExited == true)
                        ((Process)objHashtableProcesos[sEjecutable6]).Start();
                }
                return;
            }
            if (sNomOpcion.Equals(sEjecutable7))
            {
                if (objHashtableProcesos.ContainsKey(sEjecutable7) == false)
                {
                    objHashtableProcesos.Add(sEjecutable7, Process.Start(getExecutionPath() + ("\\UWAcuCDes.exe")));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sEjecutable7]).HasExited == true)
                        ((Process)objHashtableProcesos[sEjecutable7]).Start();
                }
                return;
            }
            if (sNomOpcion.Equals(sEjecutable8))
            {
                if (objHashtableProcesos.ContainsKey(sEjecutable8) == false)
                {
                    objHashtableProcesos.Add(sEjecutable8, Process.Start(getExecutionPath() + ("\\UWCExpDes.exe")));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sEjecutable8]).HasExited == true)
                        ((Process)objHashtableProcesos[sEjecutable8]).Start();
                }
                return;
            }
            if (sNomOpcion.Equals(sEjecutable9))
            {
                if (objHashtableProcesos.ContainsKey(sEjecutable9) == false)
                {
                    objHashtableProcesos.Add(sEjecutable9, Process.Start(getExecutionPath() + ("\\URUniPtesPla.exe")));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sEjecutable9]).HasExited == true)
                        ((Process)objHashtableProcesos[sEjecutable9]).Start();
                }
                return;
            }
            if (sNomOpcion.Equals(sEjecutable10))
            {
                if (objHashtableProcesos.ContainsKey(sEjecutable10) == false)
                {
                    objHashtableProcesos.Add(sEjecutable10, Process.Start(getExecutionPath() + ("\\UWDesPAEc.exe")));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sEjecutable10]).HasExited == true)
                        ((Process)objHashtableProcesos[sEjecutable10]).Start();
                }
                return;
            }
            if (sNomOpcion.Equals(sEjecutable11))
            {
                if (objHashtableProcesos.ContainsKey(sEjecutable11) == false)
                {
                    objHashtableProcesos.Add(sEjecutable11, Process.Start(getExecutionPath() + ("\\UWCMedCer.exe")));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sEjecutable11]).HasExited == true)
                        ((Process)objHashtableProcesos[sEjecutable11]).Start();
                }
                return;
            }
            // Last branch. A code that is none of the twelve returns without effect, and
            // EjecutablesPresuObraMI then tries the next dispatcher with it.
            if (sNomOpcion.Equals(sEjecutable12))
            {
                if (objHashtableProcesos.ContainsKey(sEjecutable12) == false)
                {
                    objHashtableProcesos.Add(sEjecutable12, Process.Start(getExecutionPath() + ("\\UWCMedFac.exe")));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sEjecutable12]).HasExited == true)
                        ((Process)objHashtableProcesos[sEjecutable12]).Start();
                }
                return;
            }
        }    

        /// <summary>
        /// Two further report programs, started and reused through the same shared table as the
        /// main report list.
        /// </summary>
        private static void EjecutarMIOtrosInformes(string sNomOpcion)
        {
            string sEjecutable6 = OpcionesDelMenu.ModuloPresupuestosObra.InformesObra.OtrosInformes.ListComp;
            string sEjecutable7 = OpcionesDelMenu.ModuloPresupuestosObra.InformesObra.OtrosInformes.RendTrab;

            if (sNomOpcion.Equals(sEjecutable6))
            {
                if (objHashtableProcesos.ContainsKey(sEjecutable6) == false)
                {
                    objHashtableProcesos.Add(sEjecutable6, Process.Start(getExecutionPath() + ("\\UWComOri.exe")));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sEjecutable6]).HasExited == true)
                        ((Process)objHashtableProcesos[sEjecutable6]).Start();
                }
                return;
            }
            if (sNomOpcion.Equals(sEjecutable7))
            {
                if (objHashtableProcesos.ContainsKey(sEjecutable7) == false)
                {
                    objHashtableProcesos.Add(sEjecutable7, Process.Start(getExecutionPath() + ("\\UWRenTrab.exe")));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sEjecutable7]).HasExited == true)
                        ((Process)objHashtableProcesos[sEjecutable7]).Start();
                }
                return;
            }
		}

        /// <summary>
        /// Cost analyses open in-process forms from ModuloInformesObra instead of starting
        /// programs, so they leave the process table untouched.
        /// </summary>
        private static void EjecutarMICostos(string sNomOpcion)
        {

            if (sNomOpcion.Equals(OpcionesDelMenu.ModuloPresupuestosObra.InformesObra.Costos.AnaCostos))
            {
                ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormObra().Show();
                return;
            }
            if (sNomOpcion.Equals(OpcionesDelMenu.ModuloPresupuestosObra.InformesObra.Costos.InformeProdHoraInm))
            {
                ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormFiltroInformeProduccion().Show();
                return;
            }
        }


        /// <summary>
        /// Single-step wrapper: the code is passed straight to the one planning dispatcher.
        /// </summary>
        private static void EjecutablesPresuObraPlani(string sNomOpcion)
        {
            //POPlanificacion: Planificacion
            EjecutarPlaniPlanificacion(sNomOpcion);
        }

        /// <summary>
        /// Three planning options start external programs through the shared process table; the
        /// fourth opens a form from ModuloPlanificacion in this process.
        /// </summary>
        private static void EjecutarPlaniPlanificacion(string sNomOpcion)
        {
            String sEjecutable1 = OpcionesDelMenu.ModuloPresupuestosObra.MPlanificacion.Planificacion.ABCMEst;
            String sEjecutable2 = OpcionesDelMenu.ModuloPresupuestosObra.MPlanificacion.Planificacion.ABCMPlanObra;
            String sEjecutable3 = OpcionesDelMenu.ModuloPresupuestosObra.MPlanificacion.Planificacion.ABCMPlanEmp;
            String sEjecutable4 = OpcionesDelMenu.ModuloPresupuestosObra.MPlanificacion.Planificacion.InformePlanificaciónNecesidades;

            if (sNomOpcion.Equals(sEjecutable1))
            {
                // Because planning programs use the same shared table, a planning program that is
                // still running is not started a second time.
                if (objHashtableProcesos.ContainsKey(sEjecutable1) == false)
                {
                    objHashtableProcesos.Add(sEjecutable1, Process.Start(getExecutionPath() + ("\\UTMEstPla.exe")));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sEjecutable1]).HasExited == true)
                        ((Process)objHashtableProcesos[sEjecutable1]).Start();
                }
                return;
            }
            if (sNomOpcion.Equals(sEjecutable2))
            {
                if (objHashtableProcesos.ContainsKey(sEjecutable2) == false)
                {
                    objHashtableProcesos.Add(sEjecutable2, Process.Start(getExecutionPath() + ("\\UWGObrPla.exe")));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sEjecutable2]).HasExited == true)
                        ((Process)objHashtableProcesos[sEjecutable2]).Start();
                }
                return;
            }
            if (sNomOpcion.Equals(sEjecutable3))
            {
                if (objHashtableProcesos.ContainsKey(sEjecutable3) == false)
                {
                    objHashtableProcesos.Add(sEjecutable3, Process.Start(getExecutionPath() + ("\\UWPlaEmp.exe")));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sEjecutable3]).HasExited == true)
                        ((Process)objHashtableProcesos[sEjecutable3]).Start();
                }
                return;
            }
            // The needs-planning report is a form, so it is shown directly and never stored in the
            // Hashtable.
            if (sNomOpcion.Equals(sEjecutable4))
            {
                ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloPlanificacion.getFormInformeUnitariosNecesarios().Show();
                return;
            }
		}

        /// <summary>
        /// Arrancar el módulo de informes y muestra
        /// </summary>
        public static void EjecutarModuloInformes()
        {
            // Configuration.ExecuteReports gates the whole launch. When it is false, no process is
            // started and only a log line is written.
            if (Configuration.ExecuteReports)
            {
                // Unlike the menu programs, this executable sits in an Informes subfolder of the
                // startup folder.
                string sNomEjecutable = getExecutionPath() + ("\\Informes\\Informes.exe");
                try
                {
                    // Uses the fixed key "ModuloInformes" in the same table as the menu options,
                    // so repeated calls reuse one process. It is started once, restarted only
                    // after it has exited, and otherwise left running.
                    if (objHashtableProcesos.ContainsKey("ModuloInformes") == false)
                    {
                        objHashtableProcesos.Add("ModuloInformes", Process.Start(sNomEjecutable));
                    }
                    else
                    {
                        if (((Process)objHashtableProcesos["ModuloInformes"]).HasExited == true)
                            ((Process)objHashtableProcesos["ModuloInformes"]).Start();
                    }
                }
                catch (Exception excepcion)
                {
                    // A failure is logged together with the full executable path and then
                    // rethrown, so the caller still sees it. Because Process.Start runs before
                    // Add, a failed first launch leaves no entry and the next call retries.
                    Log.LogException(excepcion, new string[] { "Error al intentar ejecutar el proceso: ", sNomEjecutable });
                    throw excepcion;
                }
            }
            else
            {
                Log.LogFormateado(new String[] { "No se ejecutó el generador de informes por la protección de seguridad" });
            }
        }

        #region CRM CRM
        /// <summary>
        /// Ejecutar un formulario del módulo CRM
        /// </summary>
        /// <param name="objUltraTreeNode">Nodo del arbol de opciones seleccionado</param>
        public static void EjecutablesModCRM(UltraTreeNode objUltraTreeNode)
        {
            // The try covers recording the selection, building the path and dispatching. Any
            // exception from those steps is shown in a modal FormException dialog instead of
            // propagating to the caller.
            try
            {
                // The selected node and its path under the CRM module are stored in class-level
                // state before dispatching. They therefore reflect this option even when a form
                // getter then throws.
                objUltraTreeNodeOpcionSeleccionada = objUltraTreeNode;
                string sCodOpcion = objUltraTreeNode.Key;
                sCodPant = ObtenerRutaNodo(NombresDeLosModulos.ModuloCRM, objUltraTreeNode);
                EjecutarModCRMCRM(sCodOpcion);
            }
            catch (Exception excepcion)
            {
                Zalvovex.WinForms.Util.FormException objFormException = new Zalvovex.WinForms.Util.FormException(excepcion);
                objFormException.ShowDialog();
            }
        }

        /// <summary>
        /// Muestra el formulario correspondiente a la opcion del menu de CRM
        /// </summary>
        /// <param name="sNomOpcion">Código de la opcion del menu</param>
        private static void EjecutarModCRMCRM(string sNomOpcion)
        {
            // The first six options form one else-if chain, so at most one of them shows a form.
            // The last three are separate ifs evaluated after the chain for every code, including
            // codes already handled above. Unlike the return-based dispatchers earlier in the
            // file, showing a form does not end the method. A code matching none of the nine shows
            // nothing.
            if (sNomOpcion.Equals(OpcionesDelMenu.ModuloCRM.CRM.Clientes))
                ORATHOR.Comunicacion.ModuloCRM.CRM.GetFormClientes().Show();

            else
                if (sNomOpcion.Equals(OpcionesDelMenu.ModuloCRM.CRM.ClientesPendientes))
                    ORATHOR.Comunicacion.ModuloCRM.CRM.GetFormPendientes().Show();
                else
                    if (sNomOpcion.Equals(OpcionesDelMenu.ModuloCRM.CRM.Tareas))
                        ORATHOR.Comunicacion.ModuloCRM.CRM.GetFormTareas().Show();
                    else
                        if (sNomOpcion.Equals(OpcionesDelMenu.ModuloCRM.CallCenter.Campanyas))
                            ORATHOR.Comunicacion.ModuloCRM.CRM.GetFormCRMCampanyas().Show();
                        else
                            if (sNomOpcion.Equals(OpcionesDelMenu.ModuloCRM.CallCenter.ClientesPotenciales))
                                ORATHOR.Comunicacion.ModuloCRM.CRM.GetFormCRMClientes().Show();
                            else
                                if (sNomOpcion.Equals(OpcionesDelMenu.ModuloCRM.CallCenter.TareasPendientes))
                                    ORATHOR.Comunicacion.ModuloCRM.CRM.GetFormCRMTareasPendientes().Show();
            // Independent if: it is compared even after a branch of the chain above has already
            // shown a form.
            if (sNomOpcion.Equals(OpcionesDelMenu.ModuloCRM.CallCenter.TiposDeContactos))
                ORATHOR.Comunicacion.ModuloCRM.CRM.GetFormCRMTiposContacto().Show();
            if (sNomOpcion.Equals(OpcionesDelMenu.ModuloCRM.CRM.Productos))
                ORATHOR.Comunicacion.ModuloCRM.CRM.GetFormCRMProductos().Show();
            if (sNomOpcion.Equals(OpcionesDelMenu.ModuloCRM.CRM.Reglas))
                ORATHOR.Comunicacion.ModuloCRM.CRM.GetFormCRMReglas().Show();
        }
        #endregion
        #region Workflow

        /// <summary>
        /// Ejecutar un formulario del módulo Workflow
        /// </summary>
        /// <param name="objUltraTreeNode">Nodo del arbol de opciones seleccionado</param>
        public static void EjecutablesModWorkflow(UltraTreeNode objUltraTreeNode)
        {
            // Same steps as the CRM entry point, with the path built under the Workflow module.
            // Errors from recording, path building or dispatch are shown in a FormException
            // dialog.
            try
            {
                objUltraTreeNodeOpcionSeleccionada = objUltraTreeNode;
                string sCodOpcion = objUltraTreeNode.Key;
                sCodPant = ObtenerRutaNodo(NombresDeLosModulos.ModuloWorkflow, objUltraTreeNode);
                EjecutarModWorkflow(sCodOpcion);
            }
            catch (Exception excepcion)
            {
                Zalvovex.WinForms.Util.FormException objFormException = new Zalvovex.WinForms.Util.FormException(excepcion);
                objFormException.ShowDialog();
            }
        }
        /// <summary>
        /// Muestra el formulario correspondiente a la opcion del menu de Workflow
        /// </summary>
        /// <param name="sNomOpcion">Código de la opcion del menu</param>
        private static void EjecutarModWorkflow(string sNomOpcion)
        {
            // Starts as a blank Form so that FormNuevo is never null. A code that matches neither
            // option keeps this blank form, which is then passed to addFormMDI and shown in the
            // same way as a designer or task form.
            Form FormNuevo = new Form();
            // Both checks are plain ifs without returns. With distinct codes, at most one replaces
            // the blank form.
            if (sNomOpcion.Equals(OpcionesDelMenu.ModuloWorkflow.Workflow.Designer))
            {
                // The form is constructed fresh on every selection, whereas the CRM forms come
                // from getters in the communication layer.
                FormNuevo = new VelvoRia.WinForms.Workflow.Designer.FormWorkflowDesigner();
            }
            if (sNomOpcion.Equals(OpcionesDelMenu.ModuloWorkflow.AgendaDeTareas.AsignarTareas))
            {
                FormNuevo = new VelvoRia.WinForms.Workflow.AgendaDeTareas.Tareas.FormAsignarTareas();
            }
            // Registration through addFormMDI on the main menu form happens before Show. This is
            // the one step here that the CRM forms, which are shown directly, do not go through.
            ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal().addFormMDI(FormNuevo);
            FormNuevo.Show();

        }


        
        #endregion

		/// <summary>
		/// Metodo que devuele el camino del ejecutable lanzado
		/// </summary>
		/// <returns>Camino del ejecutable lanzado</returns>
        private static string getExecutionPath()
        {
            // Application.StartupPath is the folder of the executable that started the
            // application, returned without a trailing separator. That is why every caller
            // prefixes its file name with a backslash: for a startup folder X, the first budget
            // option runs X\UTOBRAS.exe.
            return Application.StartupPath;
        }

    }
}
