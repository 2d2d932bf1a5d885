/*
 * Maps a menu option name either to an external program in the folder returned by
 * getExecutionPath() or, for two options, to a form. The handlers are grouped by menu section:
 * fixed assets, fixed-asset listings, quality and special processes. Each handler reads its option
 * names from OpcionesDelMenu, compares the incoming name against them in an if/else-if chain and
 * acts on the first match only. Started processes go into the shared static objHashtableProcesos,
 * keyed by option name, which allows one live instance per option. A name that matches no branch
 * is ignored without error.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using System.Diagnostics;


using ORATHOR.Comunicacion;


namespace ORATHOR.MenuPrincipal
{
    public partial class LanzadorEjecutables
    {
        //FITXERS
        private static void EjecutarInmInmov(string sNomOpcion)
        {
            // The option names are read on every call rather than cached, so the comparisons use
            // whatever OpcionesDelMenu holds at that moment. The same strings then serve as keys
            // in objHashtableProcesos.
            string sOpcABCMInmov = OpcionesDelMenu.ModuloContabilidad.Inmovilizado.CarpetaInmovilizado.ABCMInmovilizado;
            string sOpcAmortInmov = OpcionesDelMenu.ModuloContabilidad.Inmovilizado.CarpetaInmovilizado.AmortInmovilizado;
            string sOpcVentaInmov = OpcionesDelMenu.ModuloContabilidad.Inmovilizado.CarpetaInmovilizado.VentaInmovilizado;

            // String.Equals here is an ordinal, case-sensitive comparison, so a name that differs
            // only in letter case matches no branch. A null sNomOpcion throws
            // NullReferenceException before any branch is tried.
            if (sNomOpcion.Equals(sOpcABCMInmov))
            {
                // With no entry yet, the program is started and its Process object is stored under
                // the option name. This file never removes entries, so later clicks take the
                // second path. That path restarts the stored process only when HasExited is true;
                // a click while it is still running does nothing.
                if (objHashtableProcesos.ContainsKey(sOpcABCMInmov) == false)
                {
                    // The path is the execution folder plus a backslash and the file name. If
                    // Process.Start throws, for example because the file is not there, Add is
                    // never reached and the exception propagates. Nothing is recorded, so the next
                    // click tries a fresh launch.
                    objHashtableProcesos.Add(sOpcABCMInmov, Process.Start(getExecutionPath() + "\\UTInmovilizado.exe"));
                }
                else if (((Process)objHashtableProcesos[sOpcABCMInmov]).HasExited == true)
                {
                    ((Process)objHashtableProcesos[sOpcABCMInmov]).Start();

                }
            }
            else if (sNomOpcion.Equals(sOpcAmortInmov))
            {
                // Same three-way rule as the branch above: a missing key launches and records, an
                // exited process is restarted through its stored Process object, and a running one
                // is left alone.
                if (objHashtableProcesos.ContainsKey(sOpcAmortInmov) == false)
                {
                    // The stored object is what the restart path later calls Start() on, so the
                    // recorded entry stands for this option for the rest of the session.
                    objHashtableProcesos.Add(sOpcAmortInmov, Process.Start(getExecutionPath() + "\\UWCalAmo.exe"));
                }
                else if (((Process)objHashtableProcesos[sOpcAmortInmov]).HasExited == true)
                {
                    ((Process)objHashtableProcesos[sOpcAmortInmov]).Start();
                }
            }
            else if (sNomOpcion.Equals(sOpcVentaInmov))
            {
                // Last branch of the section; any other name falls through, and the method returns
                // without starting anything.
                if (objHashtableProcesos.ContainsKey(sOpcVentaInmov) == false)
                {
                    // Keyed by the sale option name, so this program is tracked apart from the two
                    // launched above even if more than one of them is open at the same time.
                    objHashtableProcesos.Add(sOpcVentaInmov, Process.Start(getExecutionPath() + "\\MInVenIn.exe"));
                }
                else if (((Process)objHashtableProcesos[sOpcVentaInmov]).HasExited == true)
                {
                    ((Process)objHashtableProcesos[sOpcVentaInmov]).Start();
                }
            }
        }

        //Listados Inmovilizado
        private static void EjecutarInmListados(string sNomOpcion)
        {
            // Listing options are read the same way as in EjecutarInmInmov and share the same
            // objHashtableProcesos. Their keys must therefore differ from every other option name
            // for the processes to be tracked separately.
            string sOpcInventario = OpcionesDelMenu.ModuloContabilidad.Inmovilizado.Listados.Inventario;
            string sOpcConfContableInm = OpcionesDelMenu.ModuloContabilidad.Inmovilizado.Listados.ConfContableInm;
            string sOpcListadoSitInm = OpcionesDelMenu.ModuloContabilidad.Inmovilizado.Listados.ListadosSitInm;

            // The chain order matters only if two option names are equal. The earlier branch would
            // then always win, and the later program could never be launched from this method.
            if (sNomOpcion.Equals(sOpcInventario))
            {
                // A name already present means this option was launched before in the session.
                // From then on the only possible actions are restarting it after it exits or doing
                // nothing.
                if (objHashtableProcesos.ContainsKey(sOpcInventario) == false)
                {
                    // On first use, the inventory listing program is started from the execution
                    // folder and recorded under sOpcInventario.
                    objHashtableProcesos.Add(sOpcInventario, Process.Start(getExecutionPath() + "\\UWInventario.exe"));
                }
                else if (((Process)objHashtableProcesos[sOpcInventario]).HasExited == true)
                {
                    ((Process)objHashtableProcesos[sOpcInventario]).Start();
                }
            }
            else if (sNomOpcion.Equals(sOpcConfContableInm))
            {
                // Same launch-or-restart logic as the inventory branch, applied to the accounting
                // configuration option.
                if (objHashtableProcesos.ContainsKey(sOpcConfContableInm) == false)
                {
                    // Only a successful Process.Start reaches Add, so an entry never exists for a
                    // launch that threw.
                    objHashtableProcesos.Add(sOpcConfContableInm, Process.Start(getExecutionPath() + "\\UWConfCont.exe"));
                }
                else if (((Process)objHashtableProcesos[sOpcConfContableInm]).HasExited == true)
                {
                    ((Process)objHashtableProcesos[sOpcConfContableInm]).Start();
                }
            }
            else if (sNomOpcion.Equals(sOpcListadoSitInm))
            {
                // Final listing branch. Names outside these three options leave
                // objHashtableProcesos untouched.
                if (objHashtableProcesos.ContainsKey(sOpcListadoSitInm) == false)
                {
                    // Recorded under sOpcListadoSitInm; a later click restarts this program only
                    // after it has exited.
                    objHashtableProcesos.Add(sOpcListadoSitInm, Process.Start(getExecutionPath() + "\\UWListSitIn.exe"));
                }
                else if (((Process)objHashtableProcesos[sOpcListadoSitInm]).HasExited == true)
                {
                    ((Process)objHashtableProcesos[sOpcListadoSitInm]).Start();
                }
            }
        }


        //Calidad
        private static void EjecutarCalidad(string sNomOpcion)
        {
            // The quality section has a single option, and it is handled by a form rather than an
            // external program.
            string sIndicadoresCalidad = OpcionesDelMenu.ModuloContabilidad.Calidad.IndicCal;
           
            // Any other name is ignored.
            if (sNomOpcion.Equals(sIndicadoresCalidad))
            {
                // No process is started here and objHashtableProcesos is not consulted, so the
                // one-instance check of the launcher branches does not apply. Whether a click
                // reuses an open form depends entirely on what getPruebaFormCalidad returns.
                ORATHOR.Comunicacion.ModuloContabilidad.IndicadoresCalidad.getPruebaFormCalidad().Show();
            }
        }


      
        //ProcesosEspeciales
        private static void EjecutarProcesosEspeciales(string sNomOpcion)
        {
          
            // All special-process option names are loaded up front on each call, and every one
            // read here is tested in the chain below. A new option needs both a line here and a
            // branch below; otherwise its menu entry does nothing.
            string sOpcTablasBalance = OpcionesDelMenu.ModuloContabilidad.ProcesosEspeciales.TablasBalance;
            string sOpcBorrarProvCero = OpcionesDelMenu.ModuloContabilidad.ProcesosEspeciales.BorrarProvCero;
            string sOpcAsientoAuto = OpcionesDelMenu.ModuloContabilidad.ProcesosEspeciales.AsientoAutomatico;
            string sOpcOrigenPagos = OpcionesDelMenu.ModuloContabilidad.ProcesosEspeciales.OrigenPagos;
            string sOpcCarteraCobrosAcep = OpcionesDelMenu.ModuloContabilidad.ProcesosEspeciales.CarteraCobrosAcep;
            string sOpcCarteraCobrosF = OpcionesDelMenu.ModuloContabilidad.ProcesosEspeciales.CarteraCobrosF;
            string sOpcListadoAsientosEr = OpcionesDelMenu.ModuloContabilidad.ProcesosEspeciales.ListadoAsientosEr;
            string sOpcListadoMovLCuenta=OpcionesDelMenu.ModuloContabilidad.ProcesosEspeciales.ListadoMovLCuenta;
            string sOpcPlanCtasRelCtas = OpcionesDelMenu.ModuloContabilidad.ProcesosEspeciales.PlanCtasRelCtas;
            string sOpcActFactCli = OpcionesDelMenu.ModuloContabilidad.ProcesosEspeciales.ActFactCli;
            string sOpcListFactRep = OpcionesDelMenu.ModuloContabilidad.ProcesosEspeciales.ListFactRep;
            string sOpcAltaCarteraPagos = OpcionesDelMenu.ModuloContabilidad.ProcesosEspeciales.AltaCarteraPagos;
            string sOpcActDocPagares = OpcionesDelMenu.ModuloContabilidad.ProcesosEspeciales.ActDocPagares;
            string sOpcActualFechaAsiento = OpcionesDelMenu.ModuloContabilidad.ProcesosEspeciales.ActualFechaAsiento;
            string sOpcBorrarClienteCero = OpcionesDelMenu.ModuloContabilidad.ProcesosEspeciales.BorrarClienteCero;
            string sOpcVerificoCtaCartera = OpcionesDelMenu.ModuloContabilidad.ProcesosEspeciales.VerificoCtaCartera;
            string sOpcBorradoAsientosMasivo = OpcionesDelMenu.ModuloContabilidad.ProcesosEspeciales.BorradoAsientosMasivo;
            string sOpcActCliFactura = OpcionesDelMenu.ModuloContabilidad.ProcesosEspeciales.ActCliFactura;
            string sOpcListadoCuentasEr = OpcionesDelMenu.ModuloContabilidad.ProcesosEspeciales.ListadoCuentasEr;
            string sOpcActFactProv = OpcionesDelMenu.ModuloContabilidad.ProcesosEspeciales.ActFactProv;
            string sOpcContratosNexus = OpcionesDelMenu.ModuloContabilidad.ProcesosEspeciales.ContratosNexus;
            string sOpcActPlantaPisoPortal = OpcionesDelMenu.ModuloContabilidad.ProcesosEspeciales.ActPlantaPisoPortal;
            string sOpcProcesoIVA = OpcionesDelMenu.ModuloContabilidad.ProcesosEspeciales.ProcesoIVA;
            string sOpcAmpliacionAsientos = OpcionesDelMenu.ModuloContabilidad.ProcesosEspeciales.AmpliacionAsientos;
            string sOpcCambioCtaAsientos = OpcionesDelMenu.ModuloContabilidad.ProcesosEspeciales.CambioCtaAsientos;
            string sOpcTraspasoCostosEdisa = OpcionesDelMenu.ModuloContabilidad.ProcesosEspeciales.TraspasoCostosEdisa;
            // Variable for the old-contracts option; its branch launches UWPImpyCta.exe.
            string sOpcContContratosAntiguos = OpcionesDelMenu.ModuloContabilidad.ProcesosEspeciales.ContContratosAntiguos;            
            string sOpcTraspasoRetenciones = OpcionesDelMenu.ModuloContabilidad.ProcesosEspeciales.TraspasoRetenciones;
            string sOpcCopiaCliTerACliRes = OpcionesDelMenu.ModuloContabilidad.ProcesosEspeciales.CopiaCliTerACliRes;
            string sOpcGeneracionCtaTerc = OpcionesDelMenu.ModuloContabilidad.ProcesosEspeciales.GeneracionCtaTerc;
            string sOpcABCMRetencAntesIVA = OpcionesDelMenu.ModuloContabilidad.ProcesosEspeciales.ABCMRetencAntesIVA;

            // Read like the others but placed apart. It is tested near the end of the chain, after
            // all the sOpc names.
            string sContEspecialLizar = OpcionesDelMenu.ModuloContabilidad.ProcesosEspeciales.ContEspecialLizar;

            // The only special-process option mapped to a form instead of an executable.
            string sDesbloqueoIva = OpcionesDelMenu.ModuloContabilidad.ProcesosEspeciales.DesbloqueoIva;

            // Each test is a full string comparison in chain order. A name near the end, such as
            // sDesbloqueoIva, is compared against every earlier option before it matches.
            if (sNomOpcion.Equals(sOpcTablasBalance))
            {
                // Key lookup uses the option name, not the executable name. This is what lets two
                // options below point at the same program yet be tracked separately.
                if (objHashtableProcesos.ContainsKey(sOpcTablasBalance) == false)
                {
                    // UPAsigno.exe is also launched by the sOpcAsientoAuto branch, under a
                    // different key. If one copy is running for this option, choosing the other
                    // option can still start a second copy of the same program.
                    objHashtableProcesos.Add(sOpcTablasBalance, Process.Start(getExecutionPath() + "\\UPAsigno.exe"));
                }
                else if (((Process)objHashtableProcesos[sOpcTablasBalance]).HasExited == true)
                {
                    ((Process)objHashtableProcesos[sOpcTablasBalance]).Start();
                }
            }
            else if (sNomOpcion.Equals(sOpcBorrarProvCero))
            {
                if (objHashtableProcesos.ContainsKey(sOpcBorrarProvCero) == false)
                {
                    // Started on first click and recorded under sOpcBorrarProvCero.
                    objHashtableProcesos.Add(sOpcBorrarProvCero, Process.Start(getExecutionPath() + "\\UWbpro.exe"));
                }
                else if (((Process)objHashtableProcesos[sOpcBorrarProvCero]).HasExited == true)
                {
                    ((Process)objHashtableProcesos[sOpcBorrarProvCero]).Start();
                }
            }
            else if (sNomOpcion.Equals(sOpcAsientoAuto))
            {
                // Second option that maps to UPAsigno.exe. Its HasExited check looks only at the
                // process stored under sOpcAsientoAuto, not at one started from the balance-tables
                // option.
                if (objHashtableProcesos.ContainsKey(sOpcAsientoAuto) == false)
                {
                    // Same executable as the balance-tables branch. The Process object stored here
                    // is separate, so restarting one never affects the other.
                    objHashtableProcesos.Add(sOpcAsientoAuto, Process.Start(getExecutionPath() + "\\UPAsigno.exe"));
                }
                else if (((Process)objHashtableProcesos[sOpcAsientoAuto]).HasExited == true)
                {
                    ((Process)objHashtableProcesos[sOpcAsientoAuto]).Start();
                }
            }
            
            else if (sNomOpcion.Equals(sOpcOrigenPagos))
            {
                if (objHashtableProcesos.ContainsKey(sOpcOrigenPagos) == false)
                {
                    // From this branch on, each option maps to its own executable name, with the
                    // usual launch, record and restart handling.
                    objHashtableProcesos.Add(sOpcOrigenPagos, Process.Start(getExecutionPath() + "\\UPARCPago.exe"));
                }
                else if (((Process)objHashtableProcesos[sOpcOrigenPagos]).HasExited == true)
                {
                    ((Process)objHashtableProcesos[sOpcOrigenPagos]).Start();
                }
            }
            else if (sNomOpcion.Equals(sOpcCarteraCobrosAcep))
            {
                if (objHashtableProcesos.ContainsKey(sOpcCarteraCobrosAcep) == false)
                {
                    // On first use, this collections-portfolio option is started and stored under
                    // sOpcCarteraCobrosAcep.
                    objHashtableProcesos.Add(sOpcCarteraCobrosAcep, Process.Start(getExecutionPath() + "\\UTTEfecCob.exe"));
                }
                else if (((Process)objHashtableProcesos[sOpcCarteraCobrosAcep]).HasExited == true)
                {
                    ((Process)objHashtableProcesos[sOpcCarteraCobrosAcep]).Start();
                }
            }
            else if (sNomOpcion.Equals(sOpcCarteraCobrosF))
            {
                if (objHashtableProcesos.ContainsKey(sOpcCarteraCobrosF) == false)
                {
                    // Separate program and key from the branch above, even though both option
                    // names refer to collections portfolios.
                    objHashtableProcesos.Add(sOpcCarteraCobrosF, Process.Start(getExecutionPath() + "\\UPActFVtoCC.exe"));
                }
                else if (((Process)objHashtableProcesos[sOpcCarteraCobrosF]).HasExited == true)
                {
                    ((Process)objHashtableProcesos[sOpcCarteraCobrosF]).Start();
                }
            }
            else if (sNomOpcion.Equals(sOpcListadoAsientosEr))
            {
                if (objHashtableProcesos.ContainsKey(sOpcListadoAsientosEr) == false)
                {
                    // UPMovErr.exe; the next branch launches UPMovErr2.exe. These are distinct
                    // files under distinct keys, so both can run at once.
                    objHashtableProcesos.Add(sOpcListadoAsientosEr, Process.Start(getExecutionPath() + "\\UPMovErr.exe"));
                }
                else if (((Process)objHashtableProcesos[sOpcListadoAsientosEr]).HasExited == true)
                {
                    ((Process)objHashtableProcesos[sOpcListadoAsientosEr]).Start();
                }
            }
            else if (sNomOpcion.Equals(sOpcListadoMovLCuenta))
            {
                if (objHashtableProcesos.ContainsKey(sOpcListadoMovLCuenta) == false)
                {
                    // Stored under sOpcListadoMovLCuenta and independent of the UPMovErr.exe entry
                    // above.
                    objHashtableProcesos.Add(sOpcListadoMovLCuenta, Process.Start(getExecutionPath() + "\\UPMovErr2.exe"));
                }
                else if (((Process)objHashtableProcesos[sOpcListadoMovLCuenta]).HasExited == true)
                {
                    ((Process)objHashtableProcesos[sOpcListadoMovLCuenta]).Start();
                }
            }
            else if (sNomOpcion.Equals(sOpcPlanCtasRelCtas))
            {
                if (objHashtableProcesos.ContainsKey(sOpcPlanCtasRelCtas) == false)
                {
                    // Recorded on first launch; later clicks while it runs are ignored.
                    objHashtableProcesos.Add(sOpcPlanCtasRelCtas, Process.Start(getExecutionPath() + "\\UPPlanRel.exe"));
                }
                else if (((Process)objHashtableProcesos[sOpcPlanCtasRelCtas]).HasExited == true)
                {
                    ((Process)objHashtableProcesos[sOpcPlanCtasRelCtas]).Start();
                }
            }
            else if (sNomOpcion.Equals(sOpcActFactCli))
            {
                if (objHashtableProcesos.ContainsKey(sOpcActFactCli) == false)
                {
                    // Launch for the customer-invoice update option, recorded under
                    // sOpcActFactCli.
                    objHashtableProcesos.Add(sOpcActFactCli, Process.Start(getExecutionPath() + "\\UPActCTeFac.exe"));
                }
                else if (((Process)objHashtableProcesos[sOpcActFactCli]).HasExited == true)
                {
                    ((Process)objHashtableProcesos[sOpcActFactCli]).Start();
                }
            }
            else if (sNomOpcion.Equals(sOpcListFactRep))
            {
                if (objHashtableProcesos.ContainsKey(sOpcListFactRep) == false)
                {
                    // First click starts and records; later clicks restart it only after it exits.
                    objHashtableProcesos.Add(sOpcListFactRep, Process.Start(getExecutionPath() + "\\URLisFac.exe"));
                }
                else if (((Process)objHashtableProcesos[sOpcListFactRep]).HasExited == true)
                {
                    ((Process)objHashtableProcesos[sOpcListFactRep]).Start();
                }
            }
            else if (sNomOpcion.Equals(sOpcAltaCarteraPagos))
            {
                if (objHashtableProcesos.ContainsKey(sOpcAltaCarteraPagos) == false)
                {
                    // Payments-portfolio program, tracked under sOpcAltaCarteraPagos.
                    objHashtableProcesos.Add(sOpcAltaCarteraPagos, Process.Start(getExecutionPath() + "\\UTTraCarPag.exe"));
                }
                else if (((Process)objHashtableProcesos[sOpcAltaCarteraPagos]).HasExited == true)
                {
                    ((Process)objHashtableProcesos[sOpcAltaCarteraPagos]).Start();
                }
            }
            else if (sNomOpcion.Equals(sOpcActDocPagares))
            {
                if (objHashtableProcesos.ContainsKey(sOpcActDocPagares) == false)
                {
                    // Same launch-or-restart handling, keyed by sOpcActDocPagares.
                    objHashtableProcesos.Add(sOpcActDocPagares, Process.Start(getExecutionPath() + "\\UPActDPP.exe"));
                }
                else if (((Process)objHashtableProcesos[sOpcActDocPagares]).HasExited == true)
                {
                    ((Process)objHashtableProcesos[sOpcActDocPagares]).Start();
                }
            }
            else if (sNomOpcion.Equals(sOpcActualFechaAsiento))
            {
                if (objHashtableProcesos.ContainsKey(sOpcActualFechaAsiento) == false)
                {
                    // Stored under sOpcActualFechaAsiento, so only this option's own process is
                    // checked for HasExited.
                    objHashtableProcesos.Add(sOpcActualFechaAsiento, Process.Start(getExecutionPath() + "\\UPTFAsi.exe"));
                }
                else if (((Process)objHashtableProcesos[sOpcActualFechaAsiento]).HasExited == true)
                {
                    ((Process)objHashtableProcesos[sOpcActualFechaAsiento]).Start();
                }
            }
            else if (sNomOpcion.Equals(sOpcBorrarClienteCero))
            {
                if (objHashtableProcesos.ContainsKey(sOpcBorrarClienteCero) == false)
                {
                    // Counterpart of the sOpcBorrarProvCero branch, but with its own executable
                    // and key.
                    objHashtableProcesos.Add(sOpcBorrarClienteCero, Process.Start(getExecutionPath() + "\\UWbcli.exe"));
                }
                else if (((Process)objHashtableProcesos[sOpcBorrarClienteCero]).HasExited == true)
                {
                    ((Process)objHashtableProcesos[sOpcBorrarClienteCero]).Start();
                }
            }
            else if (sNomOpcion.Equals(sOpcVerificoCtaCartera))
            {
                if (objHashtableProcesos.ContainsKey(sOpcVerificoCtaCartera) == false)
                {
                    // Launch for the portfolio account check, recorded on first use.
                    objHashtableProcesos.Add(sOpcVerificoCtaCartera, Process.Start(getExecutionPath() + "\\UPVOriAceCP.exe"));
                }
                else if (((Process)objHashtableProcesos[sOpcVerificoCtaCartera]).HasExited == true)
                {
                    ((Process)objHashtableProcesos[sOpcVerificoCtaCartera]).Start();
                }
            }
            else if (sNomOpcion.Equals(sOpcBorradoAsientosMasivo))
            {
                if (objHashtableProcesos.ContainsKey(sOpcBorradoAsientosMasivo) == false)
                {
                    // A click while this program is still running starts nothing new, because the
                    // existing entry is found and HasExited is false.
                    objHashtableProcesos.Add(sOpcBorradoAsientosMasivo, Process.Start(getExecutionPath() + "\\UPBTC.exe"));
                }
                else if (((Process)objHashtableProcesos[sOpcBorradoAsientosMasivo]).HasExited == true)
                {
                    ((Process)objHashtableProcesos[sOpcBorradoAsientosMasivo]).Start();
                }
            }
            else if (sNomOpcion.Equals(sOpcActCliFactura))
            {
                if (objHashtableProcesos.ContainsKey(sOpcActCliFactura) == false)
                {
                    // Distinct from the sOpcActFactCli branch, which launches UPActCTeFac.exe.
                    objHashtableProcesos.Add(sOpcActCliFactura, Process.Start(getExecutionPath() + "\\UPActCliFac.exe"));
                }
                else if (((Process)objHashtableProcesos[sOpcActCliFactura]).HasExited == true)
                {
                    ((Process)objHashtableProcesos[sOpcActCliFactura]).Start();
                }
            }
            else if (sNomOpcion.Equals(sOpcListadoCuentasEr))
            {
                if (objHashtableProcesos.ContainsKey(sOpcListadoCuentasEr) == false)
                {
                    // Stored under sOpcListadoCuentasEr, separate from the UPMovErr listings.
                    objHashtableProcesos.Add(sOpcListadoCuentasEr, Process.Start(getExecutionPath() + "\\UPCtaErr.exe"));
                }
                else if (((Process)objHashtableProcesos[sOpcListadoCuentasEr]).HasExited == true)
                {
                    ((Process)objHashtableProcesos[sOpcListadoCuentasEr]).Start();
                }
            }
            else if (sNomOpcion.Equals(sOpcActFactProv))
            {
                if (objHashtableProcesos.ContainsKey(sOpcActFactProv) == false)
                {
                    // Supplier-invoice counterpart of the customer-invoice branches, with its own
                    // executable and key.
                    objHashtableProcesos.Add(sOpcActFactProv, Process.Start(getExecutionPath() + "\\UPActProFac.exe"));
                }
                else if (((Process)objHashtableProcesos[sOpcActFactProv]).HasExited == true)
                {
                    ((Process)objHashtableProcesos[sOpcActFactProv]).Start();
                }
            }
            else if (sNomOpcion.Equals(sOpcContratosNexus))
            {
                if (objHashtableProcesos.ContainsKey(sOpcContratosNexus) == false)
                {
                    // First click launches and records; later clicks follow the HasExited check.
                    objHashtableProcesos.Add(sOpcContratosNexus, Process.Start(getExecutionPath() + "\\UPContNex.exe"));
                }
                else if (((Process)objHashtableProcesos[sOpcContratosNexus]).HasExited == true)
                {
                    ((Process)objHashtableProcesos[sOpcContratosNexus]).Start();
                }
            }
            else if (sNomOpcion.Equals(sOpcProcesoIVA))
            {
                // This branch comes before sOpcActPlantaPisoPortal, although the declarations list
                // them the other way round. The order only matters if the two option names were
                // equal.
                if (objHashtableProcesos.ContainsKey(sOpcProcesoIVA) == false)
                {
                    // Recorded under sOpcProcesoIVA; restarted only after the stored process
                    // reports that it has exited.
                    objHashtableProcesos.Add(sOpcProcesoIVA, Process.Start(getExecutionPath() + "\\UPProIVA.exe"));
                }
                else if (((Process)objHashtableProcesos[sOpcProcesoIVA]).HasExited == true)
                {
                    ((Process)objHashtableProcesos[sOpcProcesoIVA]).Start();
                }
            }
            else if (sNomOpcion.Equals(sOpcActPlantaPisoPortal))
            {
                if (objHashtableProcesos.ContainsKey(sOpcActPlantaPisoPortal) == false)
                {
                    // Launched and tracked under sOpcActPlantaPisoPortal.
                    objHashtableProcesos.Add(sOpcActPlantaPisoPortal, Process.Start(getExecutionPath() + "\\UPActPPP.exe"));
                }
                else if (((Process)objHashtableProcesos[sOpcActPlantaPisoPortal]).HasExited == true)
                {
                    ((Process)objHashtableProcesos[sOpcActPlantaPisoPortal]).Start();
                }
            }
            else if (sNomOpcion.Equals(sOpcAmpliacionAsientos))
            {
                if (objHashtableProcesos.ContainsKey(sOpcAmpliacionAsientos) == false)
                {
                    // Same single-instance handling, keyed by sOpcAmpliacionAsientos.
                    objHashtableProcesos.Add(sOpcAmpliacionAsientos, Process.Start(getExecutionPath() + "\\UWAmpAsi.exe"));
                }
                else if (((Process)objHashtableProcesos[sOpcAmpliacionAsientos]).HasExited == true)
                {
                    ((Process)objHashtableProcesos[sOpcAmpliacionAsientos]).Start();
                }
            }
            else if (sNomOpcion.Equals(sOpcCambioCtaAsientos))
            {
                if (objHashtableProcesos.ContainsKey(sOpcCambioCtaAsientos) == false)
                {
                    // Stored on first launch under sOpcCambioCtaAsientos.
                    objHashtableProcesos.Add(sOpcCambioCtaAsientos, Process.Start(getExecutionPath() + "\\UWLonCtaAsi.exe"));
                }
                else if (((Process)objHashtableProcesos[sOpcCambioCtaAsientos]).HasExited == true)
                {
                    ((Process)objHashtableProcesos[sOpcCambioCtaAsientos]).Start();
                }
            }
            else if (sNomOpcion.Equals(sOpcTraspasoCostosEdisa))
            {
                if (objHashtableProcesos.ContainsKey(sOpcTraspasoCostosEdisa) == false)
                {
                    // Recorded under sOpcTraspasoCostosEdisa; restarts reuse the stored Process
                    // object instead of creating a new entry.
                    objHashtableProcesos.Add(sOpcTraspasoCostosEdisa, Process.Start(getExecutionPath() + "\\UWTraCosEdi.exe"));
                }
                else if (((Process)objHashtableProcesos[sOpcTraspasoCostosEdisa]).HasExited == true)
                {
                    ((Process)objHashtableProcesos[sOpcTraspasoCostosEdisa]).Start();
                }
            }
            else if (sNomOpcion.Equals(sOpcContContratosAntiguos))
            {
                if (objHashtableProcesos.ContainsKey(sOpcContContratosAntiguos) == false)
                {
                    // Launches UWPImpyCta.exe under the key sOpcContContratosAntiguos.
                    objHashtableProcesos.Add(sOpcContContratosAntiguos, Process.Start(getExecutionPath() + "\\UWPImpyCta.exe"));
                }
                else if (((Process)objHashtableProcesos[sOpcContContratosAntiguos]).HasExited == true)
                {
                    ((Process)objHashtableProcesos[sOpcContContratosAntiguos]).Start();
                }
            }
            else if (sNomOpcion.Equals(sOpcTraspasoRetenciones))
            {
                if (objHashtableProcesos.ContainsKey(sOpcTraspasoRetenciones) == false)
                {
                    // First click starts and stores the process; later clicks act only once it has
                    // exited.
                    objHashtableProcesos.Add(sOpcTraspasoRetenciones, Process.Start(getExecutionPath() + "\\UWSelFRet.exe"));
                }
                else if (((Process)objHashtableProcesos[sOpcTraspasoRetenciones]).HasExited == true)
                {
                    ((Process)objHashtableProcesos[sOpcTraspasoRetenciones]).Start();
                }
            }
            else if (sNomOpcion.Equals(sOpcCopiaCliTerACliRes))
            {
                if (objHashtableProcesos.ContainsKey(sOpcCopiaCliTerACliRes) == false)
                {
                    // Tracked under sOpcCopiaCliTerACliRes.
                    objHashtableProcesos.Add(sOpcCopiaCliTerACliRes, Process.Start(getExecutionPath() + "\\UWCopCliRes.exe"));
                }
                else if (((Process)objHashtableProcesos[sOpcCopiaCliTerACliRes]).HasExited == true)
                {
                    ((Process)objHashtableProcesos[sOpcCopiaCliTerACliRes]).Start();
                }
            }
            else if (sNomOpcion.Equals(sOpcGeneracionCtaTerc))
            {
                if (objHashtableProcesos.ContainsKey(sOpcGeneracionCtaTerc) == false)
                {
                    // Same launch-or-restart handling, keyed by sOpcGeneracionCtaTerc.
                    objHashtableProcesos.Add(sOpcGeneracionCtaTerc, Process.Start(getExecutionPath() + "\\UWPNroReg.exe"));
                }
                else if (((Process)objHashtableProcesos[sOpcGeneracionCtaTerc]).HasExited == true)
                {
                    ((Process)objHashtableProcesos[sOpcGeneracionCtaTerc]).Start();
                }
            }
            else if (sNomOpcion.Equals(sOpcABCMRetencAntesIVA))
            {
                if (objHashtableProcesos.ContainsKey(sOpcABCMRetencAntesIVA) == false)
                {
                    // Last of the sOpc launchers; only the form option and the sContEspecialLizar
                    // branch follow.
                    objHashtableProcesos.Add(sOpcABCMRetencAntesIVA, Process.Start(getExecutionPath() + "\\UTRETAIVA.exe"));
                }
                else if (((Process)objHashtableProcesos[sOpcABCMRetencAntesIVA]).HasExited == true)
                {
                    ((Process)objHashtableProcesos[sOpcABCMRetencAntesIVA]).Start();
                }
            }
            else if (sNomOpcion.Equals(sContEspecialLizar))
            {
                // Uses sContEspecialLizar as its key, and follows the same one-instance rule as
                // the sOpc branches.
                if (objHashtableProcesos.ContainsKey(sContEspecialLizar) == false)
                {
                    // Started from the execution folder and stored on first use. Windows file
                    // names ignore letter case, so the lower-case first letter does not affect
                    // which file is opened.
                    objHashtableProcesos.Add(sContEspecialLizar, Process.Start(getExecutionPath() + "\\mCoContE.exe"));
                }
                else if (((Process)objHashtableProcesos[sContEspecialLizar]).HasExited == true)
                {
                    ((Process)objHashtableProcesos[sContEspecialLizar]).Start();
                }
            }
            
            else if (sNomOpcion.Equals(sDesbloqueoIva))
            {
                // The only special-process option that opens a form. Nothing is stored in
                // objHashtableProcesos, so repeat clicks are not filtered by the running-process
                // check; the result depends on what getFormDesbloqueoIva returns.
                ORATHOR.Comunicacion.ModuloContabilidad.ProcesosEspeciales.getFormDesbloqueoIva().Show();

            }
        }
    }
}
