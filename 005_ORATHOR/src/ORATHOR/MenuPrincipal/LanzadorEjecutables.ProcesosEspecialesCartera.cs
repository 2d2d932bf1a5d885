/*
 * Starts the external program linked to a selected menu option and keeps the resulting Process
 * under that option's key in the shared objHashtableProcesos, so selecting the option again does
 * not open a second copy while the first is still running. EjecutablesModCartera is the public
 * entry point for the Cartera module. It records the selected tree node and its route, then passes
 * the node key, in order, through the cobros, pagos and tesorería groups, which call eight
 * dispatcher methods. Each dispatcher shown here compares the key with its own option constants
 * and does one of three things: launches the executable found under getExecutionPath(), restarts
 * the stored Process once it has exited, or ignores the key. The Procesos Especiales II and III
 * dispatchers use the same pattern for accounting options, except for one option that opens a form
 * instead.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using VelvoRia.WinForms.ModuloContabilidad;
using VelvoRia.WinForms.ModuloContabilidad.ProcesosEspecialesIII;
using Zalvovex.TiposDatos;
using Zalvovex.WinForms.Util;
using ORATHOR.MenuPrincipal;

namespace ORATHOR.MenuPrincipal
{
    #region Clase LanzadorEjecutables
    public partial class LanzadorEjecutables
    {
        /// <summary>
        /// Ejecuta el proceso asociado a la opción del menú correspondiente a un proceso
        /// especial II del módulo de contabilidad.
        /// </summary>
        /// <param name="sNomOpcion">Contiene la clave de la opción seleccionada</param>
	    private static void EjecutarProcesosEspecialesII(string sNomOpcion)
	    {
		    // The option keys are read into locals on every call. The tests below use
		    // string.Equals, which is an ordinal, case-sensitive match, so a node key must equal
		    // its constant exactly. If two of these constants held the same text, only the earlier
		    // branch would ever run, and both options would share a single table entry.
		    string sAlquilerCurso = OpcionesDelMenu.ModuloContabilidad.ProcesosEspecialesII.GenAlqCurso;
		    string RegBal = OpcionesDelMenu.ModuloContabilidad.ProcesosEspecialesII.RegBal;
            string RegenerarCarCobros = OpcionesDelMenu.ModuloContabilidad.ProcesosEspecialesII.RegenCarCobros;
            string ActNIFFact = OpcionesDelMenu.ModuloContabilidad.ProcesosEspecialesII.ActNIFFact;
            string sActFechaAsiToPromotor = OpcionesDelMenu.ModuloContabilidad.ProcesosEspecialesII.ActFechaAsFact;
            string sActPromRetenIVA = OpcionesDelMenu.ModuloContabilidad.ProcesosEspecialesII.ActPromRetaiva;
            string sCoordProdInm = OpcionesDelMenu.ModuloContabilidad.ProcesosEspecialesII.CoorProdInm;
            string sModDocumen = OpcionesDelMenu.ModuloContabilidad.ProcesosEspecialesII.ModDocumen;
            string sActPPrPar = OpcionesDelMenu.ModuloContabilidad.ProcesosEspecialesII.ActPPrPar;
            string sActTeTabNoz = OpcionesDelMenu.ModuloContabilidad.ProcesosEspecialesII.ActTeTabNoz;
            string sPartesInmUnit = OpcionesDelMenu.ModuloContabilidad.ProcesosEspecialesII.PartesInmUni;

            // Holds the PartesTraCatUni key. Its branch launches UPICatUni.exe, which is a
            // different file from the UPACatUni.exe started for sPartesInmUnit, and it is tracked
            // under its own entry.
            string sPartesInmUnitPedidosVenta = OpcionesDelMenu.ModuloContabilidad.ProcesosEspecialesII.PartesTraCatUni;
            string sActCCostoFact = OpcionesDelMenu.ModuloContabilidad.ProcesosEspecialesII.ActCCostoFact;
            string sActCompInm = OpcionesDelMenu.ModuloContabilidad.ProcesosEspecialesII.ActCompInm;
            string sActPromPlur = OpcionesDelMenu.ModuloContabilidad.ProcesosEspecialesII.ActPromPlur;
            string sActFrasCompra = OpcionesDelMenu.ModuloContabilidad.ProcesosEspecialesII.ActFrasCompra;
            string sActGIDeAmort = OpcionesDelMenu.ModuloContabilidad.ProcesosEspecialesII.ActGIDeAmort;

		    string sGenCodAutObras = OpcionesDelMenu.ModuloContabilidad.ProcesosEspecialesII.GenCodAutObras;

            // If sNomOpcion is null, Equals is called on a null reference and throws
            // NullReferenceException. A key that matches no branch falls through every else-if,
            // and the method returns without effect.
            if (sNomOpcion.Equals(sAlquilerCurso))
            {
                // On the first selection nothing is stored under this key, so the executable is
                // started and its Process is kept under the option key. Add runs only after
                // Process.Start returns. If starting fails, for example with a Win32Exception for
                // a missing file, no entry is stored and the next selection tries to launch again.
                if (!(objHashtableProcesos.ContainsKey(sAlquilerCurso)))
                {
                    // The path is getExecutionPath(), then a backslash, then the file name, so
                    // that value is used as a directory without a trailing separator. For a
                    // directory D, the result is D\UWAlAnuCan.exe.
                    objHashtableProcesos.Add(sAlquilerCurso, Process.Start(getExecutionPath() + "\\UWAlAnuCan.exe"));
                }
                else
                {
                    // On later selections the stored Process is found. Once the launched program
                    // has closed, HasExited is true, and Start is called again on that same
                    // object, which reuses its stored start information. The table entry is
                    // therefore kept rather than replaced. While the program is still running,
                    // this branch does nothing, so a second click neither opens another copy nor
                    // brings the running one forward.
                    if ((((Process)objHashtableProcesos[sAlquilerCurso])).HasExited)
                    {
                        ((Process)objHashtableProcesos[sAlquilerCurso]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(RegBal))
            {
                if (!(objHashtableProcesos.ContainsKey(RegBal)))
                {
                    objHashtableProcesos.Add(RegBal, Process.Start(getExecutionPath() + "\\UWECRegul.exe"));
                }
                else
                {
                    if ((((Process)objHashtableProcesos[RegBal])).HasExited)
                    {
                        ((Process)objHashtableProcesos[RegBal]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(RegenerarCarCobros))
            {
                // The table is keyed by option text, not by executable. If two options pointed at
                // the same program, each would hold its own Process entry and could run its own
                // copy at the same time.
                if (!(objHashtableProcesos.ContainsKey(RegenerarCarCobros)))
                {
                    objHashtableProcesos.Add(RegenerarCarCobros, Process.Start(getExecutionPath() + "\\UPAcCarte.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[RegenerarCarCobros]).HasExited)
                    {
                        ((Process)objHashtableProcesos[RegenerarCarCobros]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(ActNIFFact))
            {
                // Trace for ActNIFFact: the first click adds the entry and starts UWactnif.exe. A
                // click while it runs changes nothing. After the user closes it, HasExited turns
                // true, and the next click restarts the same Process object.
                if (!(objHashtableProcesos.ContainsKey(ActNIFFact)))
                {
                    objHashtableProcesos.Add(ActNIFFact, Process.Start(getExecutionPath() + "\\UWactnif.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[ActNIFFact]).HasExited)
                    {
                        ((Process)objHashtableProcesos[ActNIFFact]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(sActFechaAsiToPromotor))
            {
                if (!(objHashtableProcesos.ContainsKey(sActFechaAsiToPromotor)))
                {
                    objHashtableProcesos.Add(sActFechaAsiToPromotor, Process.Start(getExecutionPath() + "\\UPacfecas.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sActFechaAsiToPromotor]).HasExited)
                    {
                        ((Process)objHashtableProcesos[sActFechaAsiToPromotor]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(sActPromRetenIVA))
            {
                if (!(objHashtableProcesos.ContainsKey(sActPromRetenIVA)))
                {
                    objHashtableProcesos.Add(sActPromRetenIVA, Process.Start(getExecutionPath() + "\\UWPPromCta.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sActPromRetenIVA]).HasExited)
                    {
                        ((Process)objHashtableProcesos[sActPromRetenIVA]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(sCoordProdInm))
            {
                if (!(objHashtableProcesos.ContainsKey(sCoordProdInm)))
                {
                    objHashtableProcesos.Add(sCoordProdInm, Process.Start(getExecutionPath() + "\\UWCProdInm.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sCoordProdInm]).HasExited)
                    {
                        ((Process)objHashtableProcesos[sCoordProdInm]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(sModDocumen))
            {
                // sModDocumen and the Cobros key sModDocumentos are separate locals read from
                // different menu groups. Each is stored under its own text in
                // objHashtableProcesos, so UTModEDCC.exe and UTModDCC.exe are tracked apart as
                // long as those texts differ.
                if (!(objHashtableProcesos.ContainsKey(sModDocumen)))
                {
                    objHashtableProcesos.Add(sModDocumen, Process.Start(getExecutionPath() + "\\UTModEDCC.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sModDocumen]).HasExited)
                    {
                        ((Process)objHashtableProcesos[sModDocumen]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(sActPPrPar))
            {
                if (!(objHashtableProcesos.ContainsKey(sActPPrPar)))
                {
                    objHashtableProcesos.Add(sActPPrPar, Process.Start(getExecutionPath() + "\\UPAcPCtaC.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sActPPrPar]).HasExited)
                    {
                        ((Process)objHashtableProcesos[sActPPrPar]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(sActTeTabNoz))
            {
                if (!(objHashtableProcesos.ContainsKey(sActTeTabNoz)))
                {
                    objHashtableProcesos.Add(sActTeTabNoz, Process.Start(getExecutionPath() + "\\UPActTeTab.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sActTeTabNoz]).HasExited)
                    {
                        ((Process)objHashtableProcesos[sActTeTabNoz]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(sPartesInmUnit))
            {
                if (!(objHashtableProcesos.ContainsKey(sPartesInmUnit)))
                {
                    objHashtableProcesos.Add(sPartesInmUnit, Process.Start(getExecutionPath() + "\\UPACatUni.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sPartesInmUnit]).HasExited)
                    {
                        ((Process)objHashtableProcesos[sPartesInmUnit]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(sPartesInmUnitPedidosVenta))
            {
                if (!(objHashtableProcesos.ContainsKey(sPartesInmUnitPedidosVenta)))
                {
                    objHashtableProcesos.Add(sPartesInmUnitPedidosVenta, Process.Start(getExecutionPath() + "\\UPICatUni.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sPartesInmUnitPedidosVenta]).HasExited)
                    {
                        ((Process)objHashtableProcesos[sPartesInmUnitPedidosVenta]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(sActCCostoFact))
            {
                if (!(objHashtableProcesos.ContainsKey(sActCCostoFact)))
                {
                    objHashtableProcesos.Add(sActCCostoFact, Process.Start(getExecutionPath() + "\\UPACImfra.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sActCCostoFact]).HasExited)
                    {
                        ((Process)objHashtableProcesos[sActCCostoFact]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(sActCompInm))
            {
                if (!(objHashtableProcesos.ContainsKey(sActCompInm)))
                {
                    objHashtableProcesos.Add(sActCompInm, Process.Start(getExecutionPath() + "\\UPActCInm.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sActCompInm]).HasExited)
                    {
                        ((Process)objHashtableProcesos[sActCompInm]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(sActPromPlur))
            {
                if (!(objHashtableProcesos.ContainsKey(sActPromPlur)))
                {
                    objHashtableProcesos.Add(sActPromPlur, Process.Start(getExecutionPath() + "\\UPActPPl.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sActPromPlur]).HasExited)
                    {
                        ((Process)objHashtableProcesos[sActPromPlur]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(sActFrasCompra))
            {
                if (!(objHashtableProcesos.ContainsKey(sActFrasCompra)))
                {
                    objHashtableProcesos.Add(sActFrasCompra, Process.Start(getExecutionPath() + "\\UPMGloDet.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sActFrasCompra]).HasExited)
                    {
                        ((Process)objHashtableProcesos[sActFrasCompra]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(sActGIDeAmort))
            {
                if (!(objHashtableProcesos.ContainsKey(sActGIDeAmort)))
                {
                    objHashtableProcesos.Add(sActGIDeAmort, Process.Start(getExecutionPath() + "\\UPAcGiAmo.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sActGIDeAmort]).HasExited)
                    {
                        ((Process)objHashtableProcesos[sActGIDeAmort]).Start();
                    }
                }
            }
		    else if (sNomOpcion.Equals(sGenCodAutObras))
		    {
                // Last branch of this chain. A new option needs its own local constant above and
                // an else-if of this same shape, and its key must differ from every key the other
                // dispatchers store in objHashtableProcesos.
                if (!(objHashtableProcesos.ContainsKey(sGenCodAutObras)))
                {
                    objHashtableProcesos.Add(sGenCodAutObras, Process.Start(getExecutionPath() + "\\UPCodAut.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sGenCodAutObras]).HasExited)
                    {
                        ((Process)objHashtableProcesos[sGenCodAutObras]).Start();
                    }
                }
            }
	    }

        /// <summary>
        /// Ejecuta el proceso asociado a la opción del menú correspondiente a un proceso
        /// especial III del módulo de contabilidad.
        /// </summary>
        /// <param name="sNomOpcion">Contiene la clave de la opción seleccionada</param>
	    private static void EjecutarProcesosEspecialesIII(string sNomOpcion)
	    {
		    // The III constants share objHashtableProcesos with the II set. If a III key equalled
		    // a II key, both dispatchers would see one entry, and whichever program launched first
		    // would be the one the other restarts.
		    string sActCliFacVentaIII = OpcionesDelMenu.ModuloContabilidad.ProcesosEspecialesIII.ActCliFacVentaIII;

		    string sActNumAsientoGIIII = OpcionesDelMenu.ModuloContabilidad.ProcesosEspecialesIII.ActNumAsientoGIIII;

		    string sActFacCentroCostosIII = OpcionesDelMenu.ModuloContabilidad.ProcesosEspecialesIII.ActFacCentroCostosIII;

		    string sInicPlanificacionIII = OpcionesDelMenu.ModuloContabilidad.ProcesosEspecialesIII.InicPlanificacionIII;

		    string sactconfobrasIII = OpcionesDelMenu.ModuloContabilidad.ProcesosEspecialesIII.ActConfObrasIII;

		    string sActCapitulosIII = OpcionesDelMenu.ModuloContabilidad.ProcesosEspecialesIII.ActCapitulosIII;

		    string sActPartesMaqIII = OpcionesDelMenu.ModuloContabilidad.ProcesosEspecialesIII.ActPartesMaqIII;

		    string sActTipoInfObrasIII = OpcionesDelMenu.ModuloContabilidad.ProcesosEspecialesIII.ActTipoInfObrasIII;

		    string sActPreciosMedProdIII = OpcionesDelMenu.ModuloContabilidad.ProcesosEspecialesIII.ActPreciosMedProdIII;

		    // The CC and CP document options are separate keys that launch separate executables,
		    // UTDCCEsp.exe and UTDCPEsp.exe, so both can run at once, each with its own entry.
		    string sModDocumentosCCIII = OpcionesDelMenu.ModuloContabilidad.ProcesosEspecialesIII.ModDocumentosCCIII;
		    string sModDocumentosCPIII = OpcionesDelMenu.ModuloContabilidad.ProcesosEspecialesIII.ModDocumentosCPIII;

		    string sActRelObrasIII = OpcionesDelMenu.ModuloContabilidad.ProcesosEspecialesIII.ActRelObrasIII;

		    string sActUnidYPrecioIII = OpcionesDelMenu.ModuloContabilidad.ProcesosEspecialesIII.ActUnidYPrecioIII;


			string sActLargoCuentaContable = OpcionesDelMenu.ModuloContabilidad.ProcesosEspecialesIII.ActLargoCuentaContable;
			
			string sActValorHoraPorCategoria = OpcionesDelMenu.ModuloContabilidad.ProcesosEspecialesIII.ActValorHoraPorCategoria;

			// This key is the one option in the method that opens a form inside the application
			// rather than starting an external program.
			string sActConfigInmobilizado = OpcionesDelMenu.ModuloContabilidad.ProcesosEspecialesIII.ActConfigInmobilizado;

            // Tests run top to bottom and stop at the first match, with the same launch-once,
            // restart-after-exit handling as the II dispatcher.
            if (sNomOpcion.Equals(sActCliFacVentaIII))
            {
                if (!(objHashtableProcesos.ContainsKey(sActCliFacVentaIII)))
                {
                    objHashtableProcesos.Add(sActCliFacVentaIII, Process.Start(getExecutionPath() + "\\UPActCliIm.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sActCliFacVentaIII]).HasExited)
                    {
                        ((Process)objHashtableProcesos[sActCliFacVentaIII]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(sActNumAsientoGIIII))
            {
                if (!(objHashtableProcesos.ContainsKey(sActNumAsientoGIIII)))
                {
                    objHashtableProcesos.Add(sActNumAsientoGIIII, Process.Start(getExecutionPath() + "\\UWConGIMO.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sActNumAsientoGIIII]).HasExited)
                    {
                        ((Process)objHashtableProcesos[sActNumAsientoGIIII]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(sActFacCentroCostosIII))
            {
                if (!(objHashtableProcesos.ContainsKey(sActFacCentroCostosIII)))
                {
                    objHashtableProcesos.Add(sActFacCentroCostosIII, Process.Start(getExecutionPath() + "\\UPActFacC.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sActFacCentroCostosIII]).HasExited)
                    {
                        ((Process)objHashtableProcesos[sActFacCentroCostosIII]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(sInicPlanificacionIII))
            {
                if (!(objHashtableProcesos.ContainsKey(sInicPlanificacionIII)))
                {
                    objHashtableProcesos.Add(sInicPlanificacionIII, Process.Start(getExecutionPath() + "\\UPIniPla.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sInicPlanificacionIII]).HasExited)
                    {
                        ((Process)objHashtableProcesos[sInicPlanificacionIII]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(sactconfobrasIII))
            {
                if (!(objHashtableProcesos.ContainsKey(sactconfobrasIII)))
                {
                    objHashtableProcesos.Add(sactconfobrasIII, Process.Start(getExecutionPath() + "\\UPprocT.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sactconfobrasIII]).HasExited)
                    {
                        ((Process)objHashtableProcesos[sactconfobrasIII]).Start();
                    }
                }
            }


            else if (sNomOpcion.Equals(sActCapitulosIII))
            {
                if (!(objHashtableProcesos.ContainsKey(sActCapitulosIII)))
                {
                    objHashtableProcesos.Add(sActCapitulosIII, Process.Start(getExecutionPath() + "\\UPActCap.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sActCapitulosIII]).HasExited)
                    {
                        ((Process)objHashtableProcesos[sActCapitulosIII]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(sActPartesMaqIII))
            {
                if (!(objHashtableProcesos.ContainsKey(sActPartesMaqIII)))
                {
                    // UPActParMov.exe gets the same handling: started on first selection,
                    // restarted only after HasExited reports that the earlier run has ended.
                    objHashtableProcesos.Add(sActPartesMaqIII, Process.Start(getExecutionPath() + "\\UPActParMov.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sActPartesMaqIII]).HasExited)
                    {
                        ((Process)objHashtableProcesos[sActPartesMaqIII]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(sActTipoInfObrasIII))
            {
                if (!(objHashtableProcesos.ContainsKey(sActTipoInfObrasIII)))
                {
                    objHashtableProcesos.Add(sActTipoInfObrasIII, Process.Start(getExecutionPath() + "\\UPATInfO.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sActTipoInfObrasIII]).HasExited)
                    {
                        ((Process)objHashtableProcesos[sActTipoInfObrasIII]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(sActPreciosMedProdIII))
            {
                if (!(objHashtableProcesos.ContainsKey(sActPreciosMedProdIII)))
                {
                    objHashtableProcesos.Add(sActPreciosMedProdIII, Process.Start(getExecutionPath() + "\\UPActPMPC.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sActPreciosMedProdIII]).HasExited)
                    {
                        ((Process)objHashtableProcesos[sActPreciosMedProdIII]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(sModDocumentosCCIII))
            {
                if (!(objHashtableProcesos.ContainsKey(sModDocumentosCCIII)))
                {
                    objHashtableProcesos.Add(sModDocumentosCCIII, Process.Start(getExecutionPath() + "\\UTDCCEsp.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sModDocumentosCCIII]).HasExited)
                    {
                        ((Process)objHashtableProcesos[sModDocumentosCCIII]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(sModDocumentosCPIII))
            {
                if (!(objHashtableProcesos.ContainsKey(sModDocumentosCPIII)))
                {
                    objHashtableProcesos.Add(sModDocumentosCPIII, Process.Start(getExecutionPath() + "\\UTDCPEsp.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sModDocumentosCPIII]).HasExited)
                    {
                        ((Process)objHashtableProcesos[sModDocumentosCPIII]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(sActRelObrasIII))
            {
                if (!(objHashtableProcesos.ContainsKey(sActRelObrasIII)))
                {
                    objHashtableProcesos.Add(sActRelObrasIII, Process.Start(getExecutionPath() + "\\UPActRelO.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sActRelObrasIII]).HasExited)
                    {
                        ((Process)objHashtableProcesos[sActRelObrasIII]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(sActUnidYPrecioIII))
            {
                if (!(objHashtableProcesos.ContainsKey(sActUnidYPrecioIII)))
                {
                    objHashtableProcesos.Add(sActUnidYPrecioIII, Process.Start(getExecutionPath() + "\\UPEUniPrec.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sActUnidYPrecioIII]).HasExited)
                    {
                        ((Process)objHashtableProcesos[sActUnidYPrecioIII]).Start();
                    }
                }
             }
			else if (sNomOpcion.Equals(sActLargoCuentaContable))
			{
				// These two branches use different letter case in their file names (uwActLarg.exe,
				// mActhpre.exe). Windows resolves file names without regard to case, so this does
				// not change which file is found.
				if ( !(objHashtableProcesos.ContainsKey(sActLargoCuentaContable)) )
				{
					objHashtableProcesos.Add(sActLargoCuentaContable,Process.Start(getExecutionPath() + "\\uwActLarg.exe"));
				}
				else
				{
					if (  ((Process)objHashtableProcesos[sActLargoCuentaContable]).HasExited  )
					{
						((Process)objHashtableProcesos[sActLargoCuentaContable]).Start();
					}
				}
			}
			else if (sNomOpcion.Equals(sActValorHoraPorCategoria))
			{
				if ( !(objHashtableProcesos.ContainsKey(sActValorHoraPorCategoria)) )
				{
					objHashtableProcesos.Add(sActValorHoraPorCategoria, Process.Start(getExecutionPath() + "\\mActhpre.exe"));
				}
				else
				{
					if (  ((Process)objHashtableProcesos[sActValorHoraPorCategoria]).HasExited  )
					{
						((Process)objHashtableProcesos[sActValorHoraPorCategoria]).Start();
					}
				}
			}
			// Pantalla independiente de 'Actualizar configuración de inmovilizado'
			else if ( sNomOpcion.Equals(sActConfigInmobilizado)  )
			{
				// Unlike every other option here, this one starts no external executable and is
				// not recorded in objHashtableProcesos. Each selection creates a new
				// ActualizarConfiguracionInmovilizadoForm instance.
				Form formulariomodal = new ActualizarConfiguracionInmovilizadoForm();
				// The new form is passed to the main menu form returned by getFormMenuPrincipal,
				// through its addFormMDI method. Repeated selections are not checked against any
				// running instance at this point.
				ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal().addFormMDI(formulariomodal);
			}
	    }

		/// <summary>
		/// Procedimiento que ejecuta los ejecutables en función de la opción de menú.		
		/// </summary>
		/// <param name="objUltraTreeNode">Contiene la opción del ultratreeNODE</param> 
		public static void EjecutablesModCartera(UltraTreeNode objUltraTreeNode)
		{
			// Any exception from the node, the route lookup or a dispatcher, including a failed
			// Process.Start, stops the dispatch at that point. Dispatchers after the failing one
			// do not run for that click.
			try
			{

				// Stored in shared static state first, so the field holds the selected node even
				// if a later step throws. For a null node the field becomes null, and reading Key
				// then throws into the catch below.
				objUltraTreeNodeOpcionSeleccionada = objUltraTreeNode;
				string sNomOpcion = objUltraTreeNode.Key;

			
				// sCodPant is also shared state. It is set before the dispatch calls, so it
				// already holds the route for this selection while they run.
				sCodPant = ObtenerRutaNodo(NombresDeLosModulos.ModuloCartera, objUltraTreeNode);

				// All three groups receive the same key in turn, and none of them stops the
				// others. A key recognised by more than one dispatcher would trigger each of them,
				// in the order cobros, pagos, tesorería.
				EjecutablesModCarCobros(sNomOpcion);				
				EjecutablesModCarPagos(sNomOpcion);
				EjecutablesModCarTesoreria(sNomOpcion);
			}
			catch(Exception excepcion)
			{
				// ShowDialog blocks until the user closes the error window. The method then
				// returns normally, so the exception never reaches the caller.
				FormException pantallaExcepciones = new FormException(excepcion);
				pantallaExcepciones.ShowDialog();
			}
		}

        /// <summary>
		/// Ejecuta los procesos de Cartera de Cobros asociados a la opción del menú.
		/// </summary>
		/// <param name="sNomOpcion">Contiene el texto de la opción seleccionada</param>
		private static void EjecutablesModCarCobros(string sNomOpcion)
		{
			// The four Cobros dispatchers run in sequence with the same key. None of them returns
			// a result, so this method cannot tell whether any of them acted.
			EjecutarProcesosCobros(sNomOpcion);
			EjecutarRemesasCobros(sNomOpcion);
			EjecutarReclamacionesCobros(sNomOpcion);
			EjecutarListadosCobros(sNomOpcion);
		}

		/// <summary>
		/// Ejecuta los procesos de Cartera de Pagos asociados a la opción del menú.
		/// </summary>
		/// <param name="sNomOpcion">Contiene el texto de la opción seleccionada</param>
		private static void EjecutablesModCarPagos(string sNomOpcion)
		{
			// Same pattern for Pagos: the key goes to both dispatchers in turn, and each decides
			// on its own whether to act.
			EjecutarProcesosPagos(sNomOpcion);
			EjecutarListadosPagos(sNomOpcion);
		}

		/// <summary>
		/// Ejecuta los procesos de Tesorería asociados a la opción del menú.
		/// </summary>
		/// <param name="sNomOpcion">Contiene el texto de la opción seleccionada</param>
		private static void EjecutablesModCarTesoreria(string sNomOpcion)
		{
			// Both Tesorería dispatchers get the key in turn, after the cobros and pagos groups
			// have already run for this selection.
			EjecutarCobrosTesoreria(sNomOpcion);
			EjecutarPagosTesoreria(sNomOpcion);
		}

		/// <summary>
		/// Ejecuta el proceso asociado a la opción del menú correspondiente a un proceso
		/// de Cartera de Cobros.
		/// </summary>
		/// <param name="sNomOpcion">Contiene el número de la opción seleccionada</param>
		private static void EjecutarProcesosCobros(string sNomOpcion)
		{
			// sModEfectos and sModDocumentos are distinct keys with distinct executables
			// (UTModCC.exe and UTModDCC.exe), so both programs can run at once, each tracked under
			// its own key.
			string sModEfectos = OpcionesDelMenu.ModuloCartera.CarteraCobros.Procesos.ModEfectos;
			string sModDocumentos = OpcionesDelMenu.ModuloCartera.CarteraCobros.Procesos.ModDocumentos;
			string sAgrupacionEfectos = OpcionesDelMenu.ModuloCartera.CarteraCobros.Procesos.AgrupacionEfectos;
			string sRecEfectosAcep = OpcionesDelMenu.ModuloCartera.CarteraCobros.Procesos.RecEfectosAcep;
			string sRecPagares = OpcionesDelMenu.ModuloCartera.CarteraCobros.Procesos.RecPagares;
			string sRecTalonesCheques = OpcionesDelMenu.ModuloCartera.CarteraCobros.Procesos.RecTalonesCheques;
			string sRecTrans = OpcionesDelMenu.ModuloCartera.CarteraCobros.Procesos.RecTrans;
			string sRecImpagados = OpcionesDelMenu.ModuloCartera.CarteraCobros.Procesos.RecImpagados;
			string sSalidaRiesgos = OpcionesDelMenu.ModuloCartera.CarteraCobros.Procesos.SalidaRiesgos;

			// These methods only add entries to objHashtableProcesos and never remove one. Once an
			// option has been launched, its Process stays stored and is restarted from that entry
			// on every later selection made after it exits.
			if (sNomOpcion.Equals(sModEfectos))
			{
				if (! (objHashtableProcesos.ContainsKey(sModEfectos)))
				{
					objHashtableProcesos.Add(sModEfectos, Process.Start(getExecutionPath() + "\\UTModCC.exe"));
				}
				else
				{
					if (((Process) objHashtableProcesos[sModEfectos]).HasExited)
					{
						((Process) objHashtableProcesos[sModEfectos]).Start();
					}
				}

			}
			else if (sNomOpcion.Equals(sModDocumentos))
			{
				if (! (objHashtableProcesos.ContainsKey(sModDocumentos)))
				{
					objHashtableProcesos.Add(sModDocumentos, Process.Start(getExecutionPath() + "\\UTModDCC.exe"));
				}
				else
				{
					if (((Process) objHashtableProcesos[sModDocumentos]).HasExited)
					{
						((Process) objHashtableProcesos[sModDocumentos]).Start();
					}
				}

			}
			else if (sNomOpcion.Equals(sAgrupacionEfectos))
			{
				if (! (objHashtableProcesos.ContainsKey(sAgrupacionEfectos)))
				{
					objHashtableProcesos.Add(sAgrupacionEfectos, Process.Start(getExecutionPath() + "\\UWAgruECC.exe"));
				}
				else
				{
					if (((Process) objHashtableProcesos[sAgrupacionEfectos]).HasExited)
					{
						((Process) objHashtableProcesos[sAgrupacionEfectos]).Start();
					}
				}

			}
			else if (sNomOpcion.Equals(sRecEfectosAcep))
			{
				if (! (objHashtableProcesos.ContainsKey(sRecEfectosAcep)))
				{
					objHashtableProcesos.Add(sRecEfectosAcep, Process.Start(getExecutionPath() + "\\UWAceCEfe.exe"));
				}
				else
				{
					if (((Process) objHashtableProcesos[sRecEfectosAcep]).HasExited)
					{
						((Process) objHashtableProcesos[sRecEfectosAcep]).Start();
					}
				}
			}
			else if (sNomOpcion.Equals(sRecPagares))
			{
				if (! (objHashtableProcesos.ContainsKey(sRecPagares)))
				{
					objHashtableProcesos.Add(sRecPagares, Process.Start(getExecutionPath() + "\\UWRecpag.exe"));
				}
				else
				{
					if (((Process) objHashtableProcesos[sRecPagares]).HasExited)
					{
						((Process) objHashtableProcesos[sRecPagares]).Start();
					}
				}
			}
			else if (sNomOpcion.Equals(sRecTalonesCheques))
			{
				// Trace for sRecTalonesCheques: the first click adds the entry and starts
				// UWRecTal.exe. A click while it runs does nothing. After it exits, the next click
				// calls Start on the stored object.
				if (! (objHashtableProcesos.ContainsKey(sRecTalonesCheques)))
				{
					objHashtableProcesos.Add(sRecTalonesCheques, Process.Start(getExecutionPath() + "\\UWRecTal.exe"));
				}
				else
				{
					if (((Process) objHashtableProcesos[sRecTalonesCheques]).HasExited)
					{
						((Process) objHashtableProcesos[sRecTalonesCheques]).Start();
					}
				}

			}
			else if (sNomOpcion.Equals(sRecTrans))
			{
				if (! (objHashtableProcesos.ContainsKey(sRecTrans)))
				{
					objHashtableProcesos.Add(sRecTrans, Process.Start(getExecutionPath() + "\\UWRecTran.exe"));
				}
				else
				{
					if (((Process) objHashtableProcesos[sRecTrans]).HasExited)
					{
						((Process) objHashtableProcesos[sRecTrans]).Start();
					}
				}

			}
			else if (sNomOpcion.Equals(sRecImpagados))
			{
				if (! (objHashtableProcesos.ContainsKey(sRecImpagados)))
				{
					objHashtableProcesos.Add(sRecImpagados, Process.Start(getExecutionPath() + "\\UWImpagCC.exe"));
				}
				else
				{
					if (((Process) objHashtableProcesos[sRecImpagados]).HasExited)
					{
						((Process) objHashtableProcesos[sRecImpagados]).Start();
					}
				}

			}
			else if (sNomOpcion.Equals(sSalidaRiesgos))
			{
				// Final Cobros branch. An unmatched key leaves the method with no effect, which is
				// what lets EjecutablesModCarCobros pass every key through all four of its
				// dispatchers.
				if (! (objHashtableProcesos.ContainsKey(sSalidaRiesgos)))
				{
					objHashtableProcesos.Add(sSalidaRiesgos, Process.Start(getExecutionPath() + "\\UWSalRiCC.exe"));
				}
				else
				{
					if (((Process) objHashtableProcesos[sSalidaRiesgos]).HasExited)
					{
						((Process) objHashtableProcesos[sSalidaRiesgos]).Start();
					}
				}
			}
		}

		/// <summary>
		/// Ejecuta el proceso asociado a la opción del menú correspondiente a una remesa
		/// de Cartera de Cobros.
		/// </summary>
		/// <param name="sNomOpcion">Contiene el número de la opción seleccionada</param>
		private static void EjecutarRemesasCobros(string sNomOpcion)
		{
			// Remesa option keys. Like every key in this class, they share objHashtableProcesos
			// with the other dispatchers, so each must differ from all the option keys above.
			string sDescuento = OpcionesDelMenu.ModuloCartera.CarteraCobros.Remesas.Descuento;
			string sPignoracion = OpcionesDelMenu.ModuloCartera.CarteraCobros.Remesas.Pignoracion;
			string sGestionCobro = OpcionesDelMenu.ModuloCartera.CarteraCobros.Remesas.GestionCobro;
			string sCobroCesionEfectos = OpcionesDelMenu.ModuloCartera.CarteraCobros.Remesas.CobroCesionEfectos;

			// An exception thrown while launching here is not caught in this method. It propagates
			// through EjecutablesModCarCobros up to the catch in EjecutablesModCartera.
			if (sNomOpcion.Equals(sDescuento))
			{
				if (! (objHashtableProcesos.ContainsKey(sDescuento)))
				{
					objHashtableProcesos.Add(sDescuento, Process.Start(getExecutionPath() + "\\UWRemCC.exe"));
				}
				else
				{
					if (((Process) objHashtableProcesos[sDescuento]).HasExited)
					{
						((Process) objHashtableProcesos[sDescuento]).Start();
					}
				}
			}
			else if (sNomOpcion.Equals(sPignoracion))
			{
				if (! (objHashtableProcesos.ContainsKey(sPignoracion)))
				{
					objHashtableProcesos.Add(sPignoracion, Process.Start(getExecutionPath() + "\\UWRemPigCC.exe"));
				}
				else
				{
					if (((Process) objHashtableProcesos[sPignoracion]).HasExited)
					{
						((Process) objHashtableProcesos[sPignoracion]).Start();
					}
				}
			}
			else if (sNomOpcion.Equals(sGestionCobro))
			{
				if (! (objHashtableProcesos.ContainsKey(sGestionCobro)))
				{
					objHashtableProcesos.Add(sGestionCobro, Process.Start(getExecutionPath() + "\\UWRemCobCC.exe"));
				}
				else
				{
					if (((Process) objHashtableProcesos[sGestionCobro]).HasExited)
					{
						((Process) objHashtableProcesos[sGestionCobro]).Start();
					}
				}
			}
			else if (sNomOpcion.Equals(sCobroCesionEfectos))
			{
				if (! (objHashtableProcesos.ContainsKey(sCobroCesionEfectos)))
				{
					// UWCobCesEf.exe gets the same lifetime handling: started once, and restarted
					// only after HasExited reports that the previous run has finished.
					objHashtableProcesos.Add(sCobroCesionEfectos, Process.Start(getExecutionPath() + "\\UWCobCesEf.exe"));
				}
				else
				{
					if (((Process) objHashtableProcesos[sCobroCesionEfectos]).HasExited)
					{
						((Process) objHashtableProcesos[sCobroCesionEfectos]).Start();
					}
				}
			}
		}
	}
	#endregion
}
