/*
 * Maps accounting menu option names to actions: most options launch an external executable from
 * the folder given by getExecutionPath(), and a few open WinForms screens inside the main window.
 * Launched processes are kept in the shared objHashtableProcesos table, keyed by the option name,
 * so each option key maps to at most one stored Process object. Reselecting an option whose
 * program is still running does nothing. Reselecting it after the program has exited restarts that
 * same Process object. Group methods such as EjecutarInformesContables pass the same option name
 * to several sub-dispatchers in turn, and each sub-dispatcher shown here acts only on the names it
 * recognises. Every method assumes a non-null option name.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using VelvoRia.WinForms.ModuloContabilidad.Regularizacion.Procesos.FinEjercicioContable;
using VelvoRia.WinForms.ModuloContabilidad.GestionVsContabilidad;
using ORATHOR.Comunicacion;
using System.Data.SqlClient;

namespace ORATHOR.MenuPrincipal
{
	public partial class LanzadorEjecutables
	{
		/// <summary>
		/// Handles the daily posting options of the accounting module, binding each recognised
		/// option to exactly one executable. Every branch repeats the same launch-or-restart
		/// pattern over objHashtableProcesos. A new option therefore needs its own constant, its
		/// own branch and a key no other branch uses, because the key alone decides which stored
		/// process is reused.
		/// </summary>
		private static void EjecutarProcesosDiariosProcesos(string sNomOpcion)
		{
			// The option names are read from the OpcionesDelMenu constants on every call and
			// compared with string.Equals, which is ordinal and case-sensitive, so sNomOpcion must
			// match the menu text exactly. A null sNomOpcion throws NullReferenceException at the
			// first comparison.
			string sOpcionPDProcesosContabReservas = OpcionesDelMenu.ModuloContabilidad.ProcesosDiarios.Procesos.ContabReservas;
			string sOpcionPDProcesosContabContratos = OpcionesDelMenu.ModuloContabilidad.ProcesosDiarios.Procesos.ContabContratos;
			string sOpcionPDProcesosContContratosAlq = OpcionesDelMenu.ModuloContabilidad.ProcesosDiarios.Procesos.ContContratosAlq;
			string sOpcionPDProcesosContModContratos = OpcionesDelMenu.ModuloContabilidad.ProcesosDiarios.Procesos.ContModContratos;
			string sOpcionPDProcesosContEscrituras = OpcionesDelMenu.ModuloContabilidad.ProcesosDiarios.Procesos.ContabEscrituras;
			string sOpcionPDProcesosContIntercambios = OpcionesDelMenu.ModuloContabilidad.ProcesosDiarios.Procesos.ContabIntercambios;
			string sOpcionPDProcesosContAlbaranes = OpcionesDelMenu.ModuloContabilidad.ProcesosDiarios.Procesos.ContabAlbaranes;
			string sOpcionPDProcesosRevContEscrituras = OpcionesDelMenu.ModuloContabilidad.ProcesosDiarios.Procesos.ReversarEscritura;
			// Only the first matching branch runs. A name that matches none of the eight constants
			// falls through the whole chain, and the method returns without any effect, so callers
			// can pass any non-null option name here.
			if (sNomOpcion.Equals(sOpcionPDProcesosContabReservas))
			{
				//Contabilizacion Reservas de Viaje
				if (!objHashtableProcesos.ContainsKey(sOpcionPDProcesosContabReservas))
				{
					// First selection: Process.Start runs the executable, and its Process is
					// stored under the option name. Process.Start is evaluated before Add, so if
					// the file cannot be started and Start throws, nothing is stored and the next
					// selection simply tries to launch again.
					objHashtableProcesos.Add(sOpcionPDProcesosContabReservas, Process.Start(getExecutionPath() + "\\UWActCon.exe"));
				}
				else
				{
					// Option already tracked: while the stored process is still running nothing
					// happens, so the user gets neither a second instance nor a focus change. Once
					// it has exited, Start() is called again on the same Process object, which
					// relaunches from the start information it was created with and leaves the
					// table entry as it is.
					if (((Process)objHashtableProcesos[sOpcionPDProcesosContabReservas]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionPDProcesosContabReservas]).Start();
						return;
					}		
				}
			}
			else if (sNomOpcion.Equals(sOpcionPDProcesosContabContratos))
			{
				//Contabilizacion Contratos
				if (!objHashtableProcesos.ContainsKey(sOpcionPDProcesosContabContratos))
				{
					// Example trace: the first selection of the contracts option adds key ->
					// Process of mCoCont.exe. A second selection while that program is open finds
					// the key, sees HasExited false and does nothing. After the user closes the
					// program, a third selection sees HasExited true and restarts it through the
					// stored object.
					objHashtableProcesos.Add(sOpcionPDProcesosContabContratos, Process.Start(getExecutionPath() + "\\mCoCont.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionPDProcesosContabContratos]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionPDProcesosContabContratos]).Start();
						return;
					}		
				}
			}
			else if (sNomOpcion.Equals(sOpcionPDProcesosContContratosAlq))
			{
				//Contabilizacion Contratos de Alquiler
				if (!objHashtableProcesos.ContainsKey(sOpcionPDProcesosContContratosAlq))
				{
					// Rental contracts use their own key and executable, so they can run at the
					// same time as the plain contracts program launched above.
					objHashtableProcesos.Add(sOpcionPDProcesosContContratosAlq, Process.Start(getExecutionPath() + "\\mCoConA.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionPDProcesosContContratosAlq]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionPDProcesosContContratosAlq]).Start();
						return;
					}		
				}
			}
			else if (sNomOpcion.Equals(sOpcionPDProcesosContModContratos))
			{
				//Contabilizacion Modificaiones de Contratos
				if (!objHashtableProcesos.ContainsKey(sOpcionPDProcesosContModContratos))
				{
					// Contract modifications are tracked under a separate key from contract
					// posting, so neither program's state affects whether the other one starts.
					objHashtableProcesos.Add(sOpcionPDProcesosContModContratos, Process.Start(getExecutionPath() + "\\UWCoMCont.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionPDProcesosContModContratos]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionPDProcesosContModContratos]).Start();
						return;
					}		
				}
			}
			else if (sNomOpcion.Equals(sOpcionPDProcesosContEscrituras))
			{
				//Contabilizacion Escrituras
				if (!objHashtableProcesos.ContainsKey(sOpcionPDProcesosContEscrituras))
				{
					// Deed posting and the reversal option further down (uReCoEsc.exe) use
					// separate keys, so both programs can be open together; nothing here
					// coordinates them.
					objHashtableProcesos.Add(sOpcionPDProcesosContEscrituras, Process.Start(getExecutionPath() + "\\UWCoEsc.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionPDProcesosContEscrituras]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionPDProcesosContEscrituras]).Start();
						return;
					}		
				}	
			}
			else if (sNomOpcion.Equals(sOpcionPDProcesosContIntercambios))
			{
				//Contabilizacion Intercambios
				if (!objHashtableProcesos.ContainsKey(sOpcionPDProcesosContIntercambios))
				{
					// The executable name is concatenated directly after getExecutionPath() with a
					// backslash, so that value must be a folder path without a trailing separator
					// for the file to be found as written.
					objHashtableProcesos.Add(sOpcionPDProcesosContIntercambios, Process.Start(getExecutionPath() + "\\uConIntA.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionPDProcesosContIntercambios]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionPDProcesosContIntercambios]).Start();
						return;
					}		
				}
			}
			else if (sNomOpcion.Equals(sOpcionPDProcesosContAlbaranes))
			{
				//Contabilizacion Albaranes
				if (!objHashtableProcesos.ContainsKey(sOpcionPDProcesosContAlbaranes))
				{
					// Same launch-or-restart rule; the delivery-note program is identified only by
					// this key, so renaming the constant's text would make a running instance
					// untracked and allow a second launch.
					objHashtableProcesos.Add(sOpcionPDProcesosContAlbaranes, Process.Start(getExecutionPath() + "\\uContAlb.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionPDProcesosContAlbaranes]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionPDProcesosContAlbaranes]).Start();
						return;
					}		
				}
			}
			else if (sNomOpcion.Equals(sOpcionPDProcesosRevContEscrituras))
			{
				//Deshacer Asientos
				if (!objHashtableProcesos.ContainsKey(sOpcionPDProcesosRevContEscrituras))
				{
					// Last branch of the chain. A restart here has the same effect as in every
					// other branch: the stored Process object is reused rather than replaced.
					objHashtableProcesos.Add(sOpcionPDProcesosRevContEscrituras, Process.Start(getExecutionPath() + "\\uReCoEsc.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionPDProcesosRevContEscrituras]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionPDProcesosRevContEscrituras]).Start();
					}		
				}		
			}			
		}
		/// <summary>
		/// Dispatches the account-reconciliation options. Three of them follow the executable
		/// launch-or-restart pattern. The supplier reconciliation option instead calls Show() on
		/// the form returned by getFormConciliacionProveedores(), so it is shown as an ordinary
		/// window rather than added through addFormMDI, and it is not tracked in
		/// objHashtableProcesos.
		/// </summary>
		private static void EjecutarProcesosDiariosConcCtas(string sNomOpcion)
		{
			string sOpcionPDConcCtasConciliacionBancos = OpcionesDelMenu.ModuloContabilidad.ProcesosDiarios.ConciliacionCuentas.ConciliacionBancos;
			string sOpcionPDConcCtasDeshacerConcBancos = OpcionesDelMenu.ModuloContabilidad.ProcesosDiarios.ConciliacionCuentas.DeshacerConcBancos;
			string sOptionPDConcCtasConciliacionProveedores = OpcionesDelMenu.ModuloContabilidad.ProcesosDiarios.ConciliacionCuentas.ConciliacionProveedores;
			string sOpcionPDConcCtasConciliacionBancaria = OpcionesDelMenu.ModuloContabilidad.ProcesosDiarios.ConciliacionCuentas.ConciliacionBancaria;
			if (sNomOpcion.Equals(sOpcionPDConcCtasConciliacionBancos))
			{
				//Conciliacion Bancos
				if (!objHashtableProcesos.ContainsKey(sOpcionPDConcCtasConciliacionBancos))
				{
					// UWConCta.exe here and uwConBanc.exe below are different executables under
					// different keys, so the two bank reconciliation entries can run side by side.
					objHashtableProcesos.Add(sOpcionPDConcCtasConciliacionBancos, Process.Start(getExecutionPath() + "\\UWConCta.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionPDConcCtasConciliacionBancos]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionPDConcCtasConciliacionBancos]).Start();
						return;
					}		
				}	
			}
			else if (sNomOpcion.Equals(sOpcionPDConcCtasDeshacerConcBancos))
			{
				//Deshacer Conciliaciones Bancarias
				if (!objHashtableProcesos.ContainsKey(sOpcionPDConcCtasDeshacerConcBancos))
				{
					// Undoing bank reconciliations is a separate program and key, so it is not
					// blocked while the reconciliation program itself is open.
					objHashtableProcesos.Add(sOpcionPDConcCtasDeshacerConcBancos, Process.Start(getExecutionPath() + "\\UWDesConCta.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionPDConcCtasDeshacerConcBancos]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionPDConcCtasDeshacerConcBancos]).Start();
						return;
					}		
				}	
			}
			else if (sNomOpcion.Equals(sOpcionPDConcCtasConciliacionBancaria))
			{
				//Conciliacion Bancaria
				if (!objHashtableProcesos.ContainsKey(sOpcionPDConcCtasConciliacionBancaria))
				{
					// This branch is tested before the supplier reconciliation branch; the order
					// only matters if two of the constants held the same text, in which case the
					// earlier branch would win.
					objHashtableProcesos.Add(sOpcionPDConcCtasConciliacionBancaria, Process.Start(getExecutionPath() + "\\uwConBanc.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionPDConcCtasConciliacionBancaria]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionPDConcCtasConciliacionBancaria]).Start();
						return;
					}		
				}
			}
			else if (sNomOpcion.Equals(sOptionPDConcCtasConciliacionProveedores))
			{
				//Conciliacion Proveedores
				ORATHOR.Comunicacion.ModuloContabilidad.ProcesosDiarios.getFormConciliacionProveedores().Show();
			}
		}
		/// <summary>
		/// Handles the two special VAT options for payments and for collections, each with its own
		/// executable and key, using the same launch-or-restart rule.
		/// </summary>
		private static void EjecutarProcesosDiariosProcEspec(string sNomOpcion)
		{
			string sOpcionPDPEspBajaIVAPagos = OpcionesDelMenu.ModuloContabilidad.ProcesosDiarios.ProcesosEspeciales.BajaIVAPagos;
			string sOpcionPDPEspBajaIVACobros = OpcionesDelMenu.ModuloContabilidad.ProcesosDiarios.ProcesosEspeciales.BajaIVACobros;
			if (sNomOpcion.Equals(sOpcionPDPEspBajaIVAPagos))
			{
				//Baja IVA Pagos
				if (!objHashtableProcesos.ContainsKey(sOpcionPDPEspBajaIVAPagos))
				{
					// UWbefastoP.exe and UWbefastC.exe differ only in their endings. Keep each
					// paired with its Pagos or Cobros constant when editing, because a swap would
					// launch the wrong program without any error.
					objHashtableProcesos.Add(sOpcionPDPEspBajaIVAPagos, Process.Start(getExecutionPath() + "\\UWbefastoP.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionPDPEspBajaIVAPagos]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionPDPEspBajaIVAPagos]).Start();
						return;
					}		
				}
			}
			else if (sNomOpcion.Equals(sOpcionPDPEspBajaIVACobros))
			{
				//Baja IVA Cobros
				if (!objHashtableProcesos.ContainsKey(sOpcionPDPEspBajaIVACobros))
				{
					objHashtableProcesos.Add(sOpcionPDPEspBajaIVACobros, Process.Start(getExecutionPath() + "\\UWbefastC.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionPDPEspBajaIVACobros]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionPDPEspBajaIVACobros]).Start();
					}		
				}
			}
		}
		/// <summary>
		/// Daily-process reports: the account statement and the daily listing. The same two
		/// executables are also launched from EjecutarInfContInformes, but that method looks them
		/// up under the InformesContables constants instead.
		/// </summary>
		private static void EjecutarProcesosDiariosInformes(string sNomOpcion)
		{
			string sOpcionPDInfExtractoCuentas = OpcionesDelMenu.ModuloContabilidad.ProcesosDiarios.Informes.ExtractoCuentas;
			string sOpcionPDInfListadoDiario = OpcionesDelMenu.ModuloContabilidad.ProcesosDiarios.Informes.ListadoDiario;
			if (sNomOpcion.Equals(sOpcionPDInfExtractoCuentas))
			{
				//Extracto de Cuentas
				if (!objHashtableProcesos.ContainsKey(sOpcionPDInfExtractoCuentas))
				{
					// MCONSEXT.exe is stored under the key read from
					// ProcesosDiarios.Informes.ExtractoCuentas, so whether it is already running
					// is checked only against a launch made from this same option.
					objHashtableProcesos.Add(sOpcionPDInfExtractoCuentas, Process.Start(getExecutionPath() + "\\MCONSEXT.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionPDInfExtractoCuentas]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionPDInfExtractoCuentas]).Start();
						return;
					}		
				}
			}
			else if (sNomOpcion.Equals(sOpcionPDInfListadoDiario))
			{
				//Listado Diario
				if (!objHashtableProcesos.ContainsKey(sOpcionPDInfListadoDiario))
				{
					// UWConsDiario.exe follows the same rule: its running state is checked only
					// for launches made under this key.
					objHashtableProcesos.Add(sOpcionPDInfListadoDiario, Process.Start(getExecutionPath() + "\\UWConsDiario.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionPDInfListadoDiario]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionPDInfListadoDiario]).Start();
					}		
				}
			}
		}
		/// <summary>
		/// Entry point for the accounting-reports menu, which forwards the same option name to all
		/// five sub-dispatchers in this order. The calls are not short-circuited, so if one
		/// constant's text appeared in two groups, both groups would act on a single selection.
		/// </summary>
		private static void EjecutarInformesContables(string sNomOpcion)
		{
			EjecutarInfContInformes(sNomOpcion);
			EjecutarInfContProcesosIVA(sNomOpcion);
			EjecutarInfContCtasAnuales(sNomOpcion);
			EjecutarInfContConsolidacion(sNomOpcion);
			EjecutarInfContSaldosGestion(sNomOpcion);
		}
		/// <summary>
		/// Report options are each bound to one executable. The one-level and multilevel trial
		/// balances use different executables (UWConsBalance.exe and UWBalance.exe) and different
		/// keys, so both can be open at once.
		/// </summary>
		private static void EjecutarInfContInformes(string sNomOpcion)
		{
			string sOpcionInfContInfExtraoCuentas = OpcionesDelMenu.ModuloContabilidad.InformesContables.Informes.ExtractoCuentasC;
			string sOpcionInfContInfListadoDiario = OpcionesDelMenu.ModuloContabilidad.InformesContables.Informes.ICListadoDiario;
			string sOpcionInfContInfBSSDeUnNivel = OpcionesDelMenu.ModuloContabilidad.InformesContables.Informes.BalanceSumaSaldos.DeUnNivel;
			string sOpcionInfContInfBSSMultinivel = OpcionesDelMenu.ModuloContabilidad.InformesContables.Informes.BalanceSumaSaldos.Multinivel;
			string sOpcionInfContInfCtaGastosIngresos = OpcionesDelMenu.ModuloContabilidad.InformesContables.Informes.CuentaGastosIngresos;
			// Keys come from the InformesContables constants. Only if their text equals the
			// ProcesosDiarios constants would this menu and the daily-process menu share one
			// stored process for MCONSEXT.exe and UWConsDiario.exe; otherwise each menu can start
			// its own instance.
			if (sNomOpcion.Equals(sOpcionInfContInfExtraoCuentas))
			{
				//Extracto de Cuentas
				if (!objHashtableProcesos.ContainsKey(sOpcionInfContInfExtraoCuentas))
				{
					objHashtableProcesos.Add(sOpcionInfContInfExtraoCuentas, Process.Start(getExecutionPath() + "\\MCONSEXT.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionInfContInfExtraoCuentas]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionInfContInfExtraoCuentas]).Start();
						return;
					}		
				}
			}
			else if (sNomOpcion.Equals(sOpcionInfContInfListadoDiario))
			{
				//Listado Diario
				if (!objHashtableProcesos.ContainsKey(sOpcionInfContInfListadoDiario))
				{
					objHashtableProcesos.Add(sOpcionInfContInfListadoDiario, Process.Start(getExecutionPath() + "\\UWConsDiario.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionInfContInfListadoDiario]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionInfContInfListadoDiario]).Start();
						return;
					}		
				}
			}
			else if (sNomOpcion.Equals(sOpcionInfContInfBSSDeUnNivel))
			{
				//BSS de un nivel
				if (!objHashtableProcesos.ContainsKey(sOpcionInfContInfBSSDeUnNivel))
				{
					// One-level balance: first selection launches, a repeat while running is
					// ignored, a repeat after exit restarts the stored object.
					objHashtableProcesos.Add(sOpcionInfContInfBSSDeUnNivel, Process.Start(getExecutionPath() + "\\UWConsBalance.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionInfContInfBSSDeUnNivel]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionInfContInfBSSDeUnNivel]).Start();
						return;
					}		
				}
			}
			else if (sNomOpcion.Equals(sOpcionInfContInfBSSMultinivel))
			{
				//BSS Multinivel
				if (!objHashtableProcesos.ContainsKey(sOpcionInfContInfBSSMultinivel))
				{
					objHashtableProcesos.Add(sOpcionInfContInfBSSMultinivel, Process.Start(getExecutionPath() + "\\UWBalance.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionInfContInfBSSMultinivel]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionInfContInfBSSMultinivel]).Start();
						return;
					}		
				}
			}
			else if (sNomOpcion.Equals(sOpcionInfContInfCtaGastosIngresos))
			{
				//Cuenta de Gastos / Ingresos
				if (!objHashtableProcesos.ContainsKey(sOpcionInfContInfCtaGastosIngresos))
				{
					// The expense/income account program has its own key, so it is unaffected by
					// the state of the balance programs above.
					objHashtableProcesos.Add(sOpcionInfContInfCtaGastosIngresos, Process.Start(getExecutionPath() + "\\UWConCtaExp.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionInfContInfCtaGastosIngresos]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionInfContInfCtaGastosIngresos]).Start();
					}		
				}		
			}			
		}
		/// <summary>
		/// VAT-process reports. Eight options launch executables under the launch-or-restart rule.
		/// The SRI declarations report instead builds a new InformeDeclaracionesSriForm on every
		/// selection and hands it to the main window through addFormMDI; because that form is not
		/// tracked here, each selection creates another instance.
		/// </summary>
		private static void EjecutarInfContProcesosIVA(string sNomOpcion)
		{
			string sOpcionInfContInfPIVAFacEmitidas = OpcionesDelMenu.ModuloContabilidad.InformesContables.ProcesosIVA.FacturasEmitidas;
			string sOpcionInfContInfPIVAFacRecibidas = OpcionesDelMenu.ModuloContabilidad.InformesContables.ProcesosIVA.FacturasRecibidas;
			string sOpcionInfContInfPIVADecIVA = OpcionesDelMenu.ModuloContabilidad.InformesContables.ProcesosIVA.DeclaracionIVA;
			string sOpcionInfContInfPIVALisRet = OpcionesDelMenu.ModuloContabilidad.InformesContables.ProcesosIVA.ListadoRetenciones;
			string sOpcionInfContInfPIVALibRetFac = OpcionesDelMenu.ModuloContabilidad.InformesContables.ProcesosIVA.ListadoRefFacturas;
			string sOpcionInfContInfPIVALibRetIVA = OpcionesDelMenu.ModuloContabilidad.InformesContables.ProcesosIVA.ListadoRefIVA;
			string sOpcionInfContInfPIVALibIVAPen = OpcionesDelMenu.ModuloContabilidad.InformesContables.ProcesosIVA.ListadoIVAPendiente;
			string sOpcionInfContInfPIVAOperAnualesTerceros = OpcionesDelMenu.ModuloContabilidad.InformesContables.ProcesosIVA.OperacionesAnualesTerceros;
			string sOpcionInfContInfPIVAInformeDeclaracionesSRI = OpcionesDelMenu.ModuloContabilidad.InformesContables.ProcesosIVA.InformeDeclaracionesSRI;
			if (sNomOpcion.Equals(sOpcionInfContInfPIVAFacEmitidas))
			{
				//Facturas Emitidas
				if (!objHashtableProcesos.ContainsKey(sOpcionInfContInfPIVAFacEmitidas))
				{
					// Issued invoices launch UWConFacRe.exe and received invoices launch
					// UWConFacSo.exe. Keep each executable beside its constant when editing, since
					// a swap would not show up at compile time.
					objHashtableProcesos.Add(sOpcionInfContInfPIVAFacEmitidas, Process.Start(getExecutionPath() + "\\UWConFacRe.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionInfContInfPIVAFacEmitidas]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionInfContInfPIVAFacEmitidas]).Start();
						return;
					}		
				}
			}
			else if (sNomOpcion.Equals(sOpcionInfContInfPIVAFacRecibidas))
			{
				//Facturas Recibidas
				if (!objHashtableProcesos.ContainsKey(sOpcionInfContInfPIVAFacRecibidas))
				{
					objHashtableProcesos.Add(sOpcionInfContInfPIVAFacRecibidas, Process.Start(getExecutionPath() + "\\UWConFacSo.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionInfContInfPIVAFacRecibidas]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionInfContInfPIVAFacRecibidas]).Start();
						return;
					}		
				}
			}
			else if (sNomOpcion.Equals(sOpcionInfContInfPIVADecIVA))
			{
				//Declaracion IVA
				if (!objHashtableProcesos.ContainsKey(sOpcionInfContInfPIVADecIVA))
				{
					// The VAT declaration executable, MDECIVA.exe, is tracked like the others, so
					// only one instance per this key is started while it runs.
					objHashtableProcesos.Add(sOpcionInfContInfPIVADecIVA, Process.Start(getExecutionPath() + "\\MDECIVA.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionInfContInfPIVADecIVA]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionInfContInfPIVADecIVA]).Start();
						return;
					}		
				}				
			}
			else if (sNomOpcion.Equals(sOpcionInfContInfPIVALisRet))
			{
				//Listado Retenciones
				if (!objHashtableProcesos.ContainsKey(sOpcionInfContInfPIVALisRet))
				{
					objHashtableProcesos.Add(sOpcionInfContInfPIVALisRet, Process.Start(getExecutionPath() + "\\UWLRet.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionInfContInfPIVALisRet]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionInfContInfPIVALisRet]).Start();
						return;
					}		
				}			
			}
			else if (sNomOpcion.Equals(sOpcionInfContInfPIVALibRetFac))
			{
				//Libro Registro Retenciones Fac
				if (!objHashtableProcesos.ContainsKey(sOpcionInfContInfPIVALibRetFac))
				{
					objHashtableProcesos.Add(sOpcionInfContInfPIVALibRetFac, Process.Start(getExecutionPath() + "\\UWLRetFac.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionInfContInfPIVALibRetFac]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionInfContInfPIVALibRetFac]).Start();
						return;
					}		
				}			
			}
			else if (sNomOpcion.Equals(sOpcionInfContInfPIVALibRetIVA))
			{
				//Libro Registro Retenciones Cobro IVA
				if (!objHashtableProcesos.ContainsKey(sOpcionInfContInfPIVALibRetIVA))
				{
					objHashtableProcesos.Add(sOpcionInfContInfPIVALibRetIVA, Process.Start(getExecutionPath() + "\\UWLRetAIv.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionInfContInfPIVALibRetIVA]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionInfContInfPIVALibRetIVA]).Start();
						return;
					}		
				}			
			}
			else if (sNomOpcion.Equals(sOpcionInfContInfPIVALibIVAPen))
			{
				//Libro Registro de IVA Pendiente de Devengo
				if (!objHashtableProcesos.ContainsKey(sOpcionInfContInfPIVALibIVAPen))
				{
					objHashtableProcesos.Add(sOpcionInfContInfPIVALibIVAPen, Process.Start(getExecutionPath() + "\\UWLIPendD.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionInfContInfPIVALibIVAPen]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionInfContInfPIVALibIVAPen]).Start();
						return;
					}		
				}			
			}
			else if (sNomOpcion.Equals(sOpcionInfContInfPIVAOperAnualesTerceros))
			{
				// Annual third-party operations report: same launch-or-restart rule, with
				// executable UWInf347.exe.
				if (!objHashtableProcesos.ContainsKey(sOpcionInfContInfPIVAOperAnualesTerceros))
				{
					objHashtableProcesos.Add(sOpcionInfContInfPIVAOperAnualesTerceros, Process.Start(getExecutionPath() + "\\UWInf347.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionInfContInfPIVAOperAnualesTerceros]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionInfContInfPIVAOperAnualesTerceros]).Start();
						return;
					}		
				}
			}
			else if (sNomOpcion.Equals(sOpcionInfContInfPIVAInformeDeclaracionesSRI))
			{
				Form frmInformeDeclaracionesSRI;
				// getFormMenuPrincipal() is cast to IFormMenuPrincipal, so the main form must
				// implement that interface or the cast throws InvalidCastException before the new
				// form is added.
				frmInformeDeclaracionesSRI = new ORATHOR.ModuloContabilidad.InformesContables.ProcesosIVA.InformeDeclaracionesSriForm();
                ((IFormMenuPrincipal)ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal()).addFormMDI(frmInformeDeclaracionesSRI);	
			}
		}
		/// <summary>
		/// Annual accounts options: report configuration, account assignment, configuration listing
		/// and report printing. Each is a separate executable and key under the launch-or-restart
		/// rule.
		/// </summary>
		private static void EjecutarInfContCtasAnuales(string sNomOpcion)
		{
			string sOpcionInfContInfCtasAnuConfInformes = OpcionesDelMenu.ModuloContabilidad.InformesContables.CuentasAnuales.ConfInformes;
			string sOpcionInfContInfCtasAnuAsigCtas = OpcionesDelMenu.ModuloContabilidad.InformesContables.CuentasAnuales.AsignacionCuentas;
			string sOpcionInfContInfCtasAnuListConf = OpcionesDelMenu.ModuloContabilidad.InformesContables.CuentasAnuales.ListadoConf;
			string sOpcionInfContInfCtasAnuImpresionInf = OpcionesDelMenu.ModuloContabilidad.InformesContables.CuentasAnuales.ImpresionInformes;
			if (sNomOpcion.Equals(sOpcionInfContInfCtasAnuConfInformes))
			{
				//Configuracion Informes
				if (!objHashtableProcesos.ContainsKey(sOpcionInfContInfCtasAnuConfInformes))
				{
					objHashtableProcesos.Add(sOpcionInfContInfCtasAnuConfInformes, Process.Start(getExecutionPath() + "\\UTN1INF.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionInfContInfCtasAnuConfInformes]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionInfContInfCtasAnuConfInformes]).Start();
						return;
					}		
				}
			}
			else if (sNomOpcion.Equals(sOpcionInfContInfCtasAnuAsigCtas))
			{
				//Asignacion Cuentas
				if (!objHashtableProcesos.ContainsKey(sOpcionInfContInfCtasAnuAsigCtas))
				{
					// Account assignment has its own key, so it can be launched while the
					// configuration program above is still open.
					objHashtableProcesos.Add(sOpcionInfContInfCtasAnuAsigCtas, Process.Start(getExecutionPath() + "\\UTLinCtaInf.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionInfContInfCtasAnuAsigCtas]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionInfContInfCtasAnuAsigCtas]).Start();
						return;
					}		
				}
			}
			else if (sNomOpcion.Equals(sOpcionInfContInfCtasAnuListConf))
			{
				//Listado Configuracion
				if (!objHashtableProcesos.ContainsKey(sOpcionInfContInfCtasAnuListConf))
				{
					objHashtableProcesos.Add(sOpcionInfContInfCtasAnuListConf, Process.Start(getExecutionPath() + "\\URLisConCta.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionInfContInfCtasAnuListConf]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionInfContInfCtasAnuListConf]).Start();
						return;
					}		
				}
			}
			else if (sNomOpcion.Equals(sOpcionInfContInfCtasAnuImpresionInf))
			{
				//Impresion Informes
				if (!objHashtableProcesos.ContainsKey(sOpcionInfContInfCtasAnuImpresionInf))
				{
					// Printing is independent of the configuration steps: nothing here checks that
					// configuration or assignment has been done first.
					objHashtableProcesos.Add(sOpcionInfContInfCtasAnuImpresionInf, Process.Start(getExecutionPath() + "\\UWImpCtaAn.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionInfContInfCtasAnuImpresionInf]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionInfContInfCtasAnuImpresionInf]).Start();
					}		
				}	
			}			
		}
		/// <summary>
		/// Consolidation options for copying and deleting entries, launched as UWPass.exe and
		/// UWPass1.exe under separate keys.
		/// </summary>
		private static void EjecutarInfContConsolidacion(string sNomOpcion)
		{
			string sOpcionInfContInfConsCopiadoAsientos = OpcionesDelMenu.ModuloContabilidad.InformesContables.Consolidacion.CopiadoAsientos;
			string sOpcionInfContInfConsBorradoAsientos = OpcionesDelMenu.ModuloContabilidad.InformesContables.Consolidacion.BorradoAsientos;
			if (sNomOpcion.Equals(sOpcionInfContInfConsCopiadoAsientos))
			{
				//Copiado de Asientos
				if (!objHashtableProcesos.ContainsKey(sOpcionInfContInfConsCopiadoAsientos))
				{
					objHashtableProcesos.Add(sOpcionInfContInfConsCopiadoAsientos, Process.Start(getExecutionPath() + "\\UWPass.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionInfContInfConsCopiadoAsientos]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionInfContInfConsCopiadoAsientos]).Start();
						return;
					}		
				}		
			}
			else if (sNomOpcion.Equals(sOpcionInfContInfConsBorradoAsientos))
			{
				//Borrado de Asientos
				if (!objHashtableProcesos.ContainsKey(sOpcionInfContInfConsBorradoAsientos))
				{
					// Deletion runs independently of copying: both programs may be open together,
					// and no order between them is enforced here.
					objHashtableProcesos.Add(sOpcionInfContInfConsBorradoAsientos, Process.Start(getExecutionPath() + "\\UWPass1.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionInfContInfConsBorradoAsientos]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionInfContInfConsBorradoAsientos]).Start();
					}		
				}	
			}
		}
		/// <summary>
		/// Balances-by-management screen: when the option matches, a new SaldosDeGestionForm is
		/// created and added to the main window through addFormMDI. It is not tracked in
		/// objHashtableProcesos, so every selection creates another form.
		/// </summary>
		private static void EjecutarInfContSaldosGestion(string sNomOpcion)
		{
				string sOpcionInfContInfSaldoGestion = OpcionesDelMenu.ModuloContabilidad.InformesContables.SaldosDeGestion.SaldosDeGestionForm;
			if (sNomOpcion.Equals(sOpcionInfContInfSaldoGestion))
			{
                // As with the other embedded screens, the main form returned by
                // getFormMenuPrincipal() must implement IFormMenuPrincipal for the cast to
                // succeed.
                Form objForm = new SaldosDeGestionForm();
                ((IFormMenuPrincipal)ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal()).addFormMDI(objForm);
			}
		}
		/// <summary>
		/// Regularisation menu entry point with a single sub-dispatcher, so it only forwards the
		/// option name.
		/// </summary>
		private static void EjecutarRegularizacion(string sNomOpcion)
		{
			EjecutarRegularizacionProcesos(sNomOpcion);
		}
		/// <summary>
		/// Year-end regularisation options. Four of them launch executables under the
		/// launch-or-restart rule. The fiscal-year closing process opens
		/// FinEjercicioContableInitialForm inside the main window through addFormMDI and creates a
		/// new form on each selection.
		/// </summary>
		private static void EjecutarRegularizacionProcesos(string sNomOpcion)
		{
			string sOpcionRegularizacionRegularizacionCuentas = OpcionesDelMenu.ModuloContabilidad.Regularizacion.Procesos.RegularizacionCuentas;
			string sOpcionRegularizacionAsientoCierreApertura = OpcionesDelMenu.ModuloContabilidad.Regularizacion.Procesos.AsientoCierreApertura;
			string sOpcionRegularizacionAperturaProvisional = OpcionesDelMenu.ModuloContabilidad.Regularizacion.Procesos.AperturaProvisional;
			string sOpcionRegularizacionRBorradoAsientos = OpcionesDelMenu.ModuloContabilidad.Regularizacion.Procesos.RBorradoAsientos;
			string sOpcionProcesoFinEjercicioContable = OpcionesDelMenu.ModuloContabilidad.Regularizacion.Procesos.ProcesoFinEjercicioContable;
			if (sNomOpcion.Equals(sOpcionRegularizacionRegularizacionCuentas))
			{
				//Regularizacion de Cuentas
				if (!objHashtableProcesos.ContainsKey(sOpcionRegularizacionRegularizacionCuentas))
				{
					// Account regularisation is tracked under its own key; the closing and opening
					// program below can be started while this one is running.
					objHashtableProcesos.Add(sOpcionRegularizacionRegularizacionCuentas, Process.Start(getExecutionPath() + "\\UWPeryGan.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionRegularizacionRegularizacionCuentas]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionRegularizacionRegularizacionCuentas]).Start();
						return;
					}		
				}		
			}
			else if (sNomOpcion.Equals(sOpcionRegularizacionAsientoCierreApertura))
			{
				//Asiento Cierre y Apertura
				if (!objHashtableProcesos.ContainsKey(sOpcionRegularizacionAsientoCierreApertura))
				{
					objHashtableProcesos.Add(sOpcionRegularizacionAsientoCierreApertura, Process.Start(getExecutionPath() + "\\UWACierreEje.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionRegularizacionAsientoCierreApertura]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionRegularizacionAsientoCierreApertura]).Start();
						return;
					}		
				}		
			}
			else if (sNomOpcion.Equals(sOpcionRegularizacionAperturaProvisional))
			{
				//Asiento Apertura Provisional
				if (!objHashtableProcesos.ContainsKey(sOpcionRegularizacionAperturaProvisional))
				{
					objHashtableProcesos.Add(sOpcionRegularizacionAperturaProvisional, Process.Start(getExecutionPath() + "\\UWAProvAper.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionRegularizacionAperturaProvisional]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionRegularizacionAperturaProvisional]).Start();
						return;
					}		
				}		
			}
			else if (sNomOpcion.Equals(sOpcionRegularizacionRBorradoAsientos))
			{
				//Borrado de Asientos de Regularizacion y Cierre
				if (!objHashtableProcesos.ContainsKey(sOpcionRegularizacionRBorradoAsientos))
				{
					// Deleting regularisation and closing entries is a separate program from the
					// closing program above and is not blocked while that one runs.
					objHashtableProcesos.Add(sOpcionRegularizacionRBorradoAsientos, Process.Start(getExecutionPath() + "\\UWborasiregcieaper.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionRegularizacionRBorradoAsientos]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionRegularizacionRBorradoAsientos]).Start();
						return;
					}		
				}
			}
			else if (sNomOpcion.Equals(sOpcionProcesoFinEjercicioContable))
			{
				//Proceso de Fin de Ejercicio Contable
				Form frmInicialFinEjercicioContable;
				// This form is created fresh each time and not stored, unlike the executables in
				// the branches above.
				frmInicialFinEjercicioContable = new FinEjercicioContableInitialForm();
                ((IFormMenuPrincipal)ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal()).addFormMDI(frmInicialFinEjercicioContable);	
			}
		}
		/// <summary>
		/// Structural-expenses entry point: it passes the option name to the expense dispatcher and
		/// then to the listings dispatcher. Each of them ignores names it does not recognise.
		/// </summary>
		private static void EjecutarGastosEstructuras(string sNomOpcion)
		{
			EjecutarGastosEstructurasGE(sNomOpcion);
			EjecutarGastosEstructurasListados(sNomOpcion);
		}
		/// <summary>
		/// Expense maintenance, budget imputation and the expense operating account, each with its
		/// own executable and key under the launch-or-restart rule.
		/// </summary>
		private static void EjecutarGastosEstructurasGE(string sNomOpcion)
		{
			string sOpcionGastosEstructGastosABMCGastos = OpcionesDelMenu.ModuloContabilidad.GastosEstructuras.Gastos.ABMCGastos;
			string sOpcionGastosEstructGastosImpPresupuestaria = OpcionesDelMenu.ModuloContabilidad.GastosEstructuras.Gastos.ImputacionPresupuestaria;
			string sOpcionGastosEstructGastosCtaExplotGastos = OpcionesDelMenu.ModuloContabilidad.GastosEstructuras.Gastos.CtaExplotGastos;
			if (sNomOpcion.Equals(sOpcionGastosEstructGastosABMCGastos))
			{
				//A,B,M,C Gastos
				if (!objHashtableProcesos.ContainsKey(sOpcionGastosEstructGastosABMCGastos))
				{
					objHashtableProcesos.Add(sOpcionGastosEstructGastosABMCGastos, Process.Start(getExecutionPath() + "\\UTGESTRU1.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionGastosEstructGastosABMCGastos]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionGastosEstructGastosABMCGastos]).Start();
						return;
					}		
				}		
			}
			else if (sNomOpcion.Equals(sOpcionGastosEstructGastosImpPresupuestaria))
			{
				//Imputacion Presupuestaria
				if (!objHashtableProcesos.ContainsKey(sOpcionGastosEstructGastosImpPresupuestaria))
				{
					// Budget imputation is tracked separately from expense maintenance, so both
					// programs can be open at once.
					objHashtableProcesos.Add(sOpcionGastosEstructGastosImpPresupuestaria, Process.Start(getExecutionPath() + "\\UWDGesTru.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionGastosEstructGastosImpPresupuestaria]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionGastosEstructGastosImpPresupuestaria]).Start();
						return;
					}		
				}		
			}
			else if (sNomOpcion.Equals(sOpcionGastosEstructGastosCtaExplotGastos))
			{
				//Cuenta Explotacion Gastos
				if (!objHashtableProcesos.ContainsKey(sOpcionGastosEstructGastosCtaExplotGastos))
				{
					objHashtableProcesos.Add(sOpcionGastosEstructGastosCtaExplotGastos, Process.Start(getExecutionPath() + "\\UWCEGE.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionGastosEstructGastosCtaExplotGastos]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionGastosEstructGastosCtaExplotGastos]).Start();
					}		
				}		
			}
		}
		/// <summary>
		/// Structural-expense listings: budget configuration, general planning and income/expense
		/// analysis. UWLPlaGE.exe and UWAPlaGE.exe differ by one letter, so check their pairing
		/// with PlanificacionGeneral and AnalisisGI when editing.
		/// </summary>
		private static void EjecutarGastosEstructurasListados(string sNomOpcion)
		{
			string sOpcionGastosEstructListConfPresuGastos = OpcionesDelMenu.ModuloContabilidad.GastosEstructuras.Listados.ConfPresuGastos;
			string sOpcionGastosEstructListPlanificacionGeneral = OpcionesDelMenu.ModuloContabilidad.GastosEstructuras.Listados.PlanificacionGeneral;
			string sOpcionGastosEstructListAnalisisGI = OpcionesDelMenu.ModuloContabilidad.GastosEstructuras.Listados.AnalisisGI;
			if (sNomOpcion.Equals(sOpcionGastosEstructListConfPresuGastos))
			{
				//Configuracion Presup. Gastos
				if (!objHashtableProcesos.ContainsKey(sOpcionGastosEstructListConfPresuGastos))
				{
					objHashtableProcesos.Add(sOpcionGastosEstructListConfPresuGastos, Process.Start(getExecutionPath() + "\\UWLConfGE.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionGastosEstructListConfPresuGastos]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionGastosEstructListConfPresuGastos]).Start();
						return;
					}		
				}		
			}
			else if (sNomOpcion.Equals(sOpcionGastosEstructListPlanificacionGeneral))
			{
				//Planificacion General
				if (!objHashtableProcesos.ContainsKey(sOpcionGastosEstructListPlanificacionGeneral))
				{
					// General planning listing: a repeat selection while UWLPlaGE.exe runs is
					// ignored, and one after it exits restarts the stored process.
					objHashtableProcesos.Add(sOpcionGastosEstructListPlanificacionGeneral, Process.Start(getExecutionPath() + "\\UWLPlaGE.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionGastosEstructListPlanificacionGeneral]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionGastosEstructListPlanificacionGeneral]).Start();
						return;
					}		
				}		
			}
			else if (sNomOpcion.Equals(sOpcionGastosEstructListAnalisisGI))
			{
				//Analisis G/I.
				if (!objHashtableProcesos.ContainsKey(sOpcionGastosEstructListAnalisisGI))
				{
					objHashtableProcesos.Add(sOpcionGastosEstructListAnalisisGI, Process.Start(getExecutionPath() + "\\UWAPlaGE.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionGastosEstructListAnalisisGI]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionGastosEstructListAnalisisGI]).Start();
					}		
				}		
			}
		}
		/// <summary>
		/// Fixed-assets entry point: it forwards the option name to the families, assets and
		/// listings dispatchers in that order. The families dispatcher below ignores any name it
		/// does not handle.
		/// </summary>
		private static void EjecutarInmovilizado(string sNomOpcion)
		{
			EjecutarInmFamilias(sNomOpcion);
			EjecutarInmInmov(sNomOpcion);
			EjecutarInmListados(sNomOpcion);
		}
		/// <summary>
		/// Families and subfamilies of fixed assets are launched as UTFamilias.exe and
		/// UTSFAMINM.exe under separate keys with the launch-or-restart rule. An unmatched name
		/// leaves the method with no effect.
		/// </summary>
		private static void EjecutarInmFamilias(string sNomOpcion)
		{
			string sOpcionInmFamFamilias = OpcionesDelMenu.ModuloContabilidad.Inmovilizado.Familias.ABCMFamilias;
			string sOpcionInmFamSubFamilias = OpcionesDelMenu.ModuloContabilidad.Inmovilizado.Familias.ABCMSubFamilias;
			if (sNomOpcion.Equals(sOpcionInmFamFamilias))
			{
				//A,B,C,M Familias
				if (!objHashtableProcesos.ContainsKey(sOpcionInmFamFamilias))
				{
					objHashtableProcesos.Add(sOpcionInmFamFamilias, Process.Start(getExecutionPath() + "\\UTFamilias.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionInmFamFamilias]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionInmFamFamilias]).Start();
						return;
					}		
				}		
			}
			else if (sNomOpcion.Equals(sOpcionInmFamSubFamilias))
			{
				//SubFamilias
				if (!objHashtableProcesos.ContainsKey(sOpcionInmFamSubFamilias))
				{
					// Subfamilies run independently of families: both programs may be open
					// together, and no order between them is enforced here.
					objHashtableProcesos.Add(sOpcionInmFamSubFamilias, Process.Start(getExecutionPath() + "\\UTSFAMINM.exe"));
				}
				else
				{
					if (((Process)objHashtableProcesos[sOpcionInmFamSubFamilias]).HasExited == true)
					{
						((Process)objHashtableProcesos[sOpcionInmFamSubFamilias]).Start();
					}		
				}		
			}
		}
	}
}
