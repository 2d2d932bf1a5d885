/*
 * Routes a menu option name from the cost-imputation menus to the screen that serves it, either by
 * showing a form from the ImputacionCostos factory or by launching a separate executable from the
 * application's execution directory. Each method compares sNomOpcion against option strings from
 * OpcionesDelMenu in an if/else-if chain and acts only on the first match; an option that matches
 * nothing does nothing. Launched executables are recorded in the shared objHashtableProcesos
 * collection under their option string. A later click can then skip a process that is still
 * running, or restart the stored Process once it has exited. For a few options,
 * Configuration.DevelopmentMode switches from the external executable to an in-process form.
 */
using System;
using System.Diagnostics;
using VelvoRia.Config;
using ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos;

namespace ORATHOR.MenuPrincipal
{
	public partial class LanzadorEjecutables 
	{
		/// <summary>
		/// Handles the general cost-imputation and purchasing options. sNomOpcion must not be null:
		/// every branch calls Equals on it as an instance method, so a null value raises
		/// NullReferenceException at the first comparison. The purchasing options (needs,
		/// conditions, suppliers, contracts, order issuing) and the IVA withholding and
		/// invoice-deletion options open forms; the rest start executables, two of them with a
		/// development-mode form instead.
		/// </summary>
		private static void EjecutarImpCostosImpCostos(string sNomOpcion)
		{
            // Option strings are read once into locals so each value serves both as the comparison
            // target and as the key its launched process is stored under in objHashtableProcesos;
            // changing one of these values means a process started under the old value is no
            // longer found.
            string ImpCostos_Retenciones = OpcionesDelMenu.ModuloImputacionCostos.ICostos.Retenciones;
            string ImpCostos_FactGlobales = OpcionesDelMenu.ModuloImputacionCostos.ICostos.FactGlobales;
            string ImpCostos_FactDetalladas = OpcionesDelMenu.ModuloImputacionCostos.ICostos.FactDetalladas;
            string ImpCostos_GastosIng = OpcionesDelMenu.ModuloImputacionCostos.ICostos.GastosIng;
            string ImpCostos_CostosPendRecibir = OpcionesDelMenu.ModuloImputacionCostos.ICostos.CostosPendRecibir;
            string ImpCostos_ExisFinales = OpcionesDelMenu.ModuloImputacionCostos.ICostos.ExisFinales;
            string ImpCostos_ABCMPedidos = OpcionesDelMenu.ModuloImputacionCostos.ICostos.ABCMPedidos;
            string ImpCostos_ConsultaPedidos = OpcionesDelMenu.ModuloImputacionCostos.ICostos.ConsultaPedidos;
            string ImpCostos_Albaranes = OpcionesDelMenu.ModuloImputacionCostos.ICostos.Albaranes;
            string ImpCostos_RecepFact = OpcionesDelMenu.ModuloImputacionCostos.ICostos.RecepFact;
            string ImpCostos_Intercambios = OpcionesDelMenu.ModuloImputacionCostos.ICostos.Intercambios;
            string ImpCostos_AnalCostosArt = OpcionesDelMenu.ModuloImputacionCostos.ICostos.AnalCostosArt;
            string ImpCostos_ContFactCompra = OpcionesDelMenu.ModuloImputacionCostos.ICostos.ContFactCompra;
            string ImpCostos_FacturasGlobales2 = OpcionesDelMenu.ModuloImputacionCostos.ICostos.FacturasGlobales2;

            // Branches are tested top to bottom and the first Equals match wins, so if two menu
            // constants ever held the same text only the earlier branch would run. String.Equals
            // here compares ordinally and is case-sensitive.
            if (sNomOpcion.Equals(OpcionesDelMenu.ModuloImputacionCostos.ICostos.ICompras.NecesidadesCompra))
			{
				// Form branches add nothing to objHashtableProcesos, so whether a second click
				// opens another window or reuses one depends entirely on what the GetForm factory
				// method returns.
				var objfrmNecesidadesCompra=ImputacionCostos.GetFormNecesidadesCompra();
				objfrmNecesidadesCompra.Show();
			}
            else if (sNomOpcion.Equals(OpcionesDelMenu.ModuloImputacionCostos.ICostos.ICompras.IntroCondicionesRecibidas))
			{
                var objfrmIntroCondicionesRecibidas = ImputacionCostos.GetFormIntroduccionCondicionesRecibidas();
                objfrmIntroCondicionesRecibidas.Show();
			}
            else if (sNomOpcion.Equals(OpcionesDelMenu.ModuloImputacionCostos.ICostos.ICompras.AsignacionProveedores))
			{
				
                // AsignacionProveedores and AutorizacionProveedores share one factory method; the
                // string argument passed in is the only difference between the two branches.
                var objFrmAsignacionProveedores = ImputacionCostos.GetFormAsignacionProveedores("AsignacionProveedores");
				objFrmAsignacionProveedores.Show();
			}
            else if (sNomOpcion.Equals(OpcionesDelMenu.ModuloImputacionCostos.ICostos.ICompras.AutorizacionProveedores))
			{
				
                var objfrmAsignacionProveedores = ImputacionCostos.GetFormAsignacionProveedores("AutorizacionProveedores");
				objfrmAsignacionProveedores.Show();
			}
            else if (sNomOpcion.Equals(ImpCostos_Retenciones))
			{
                // In DevelopmentMode the withholding screen runs in-process from ModuloComunes
                // rather than from the ImputacionCostos factory, and UTRetenciones.exe is not
                // started, so no process entry is created for this option in that mode.
                if(Configuration.DevelopmentMode)
                {
                    ORATHOR.Comunicacion.ModuloComunes.getFormRetenciones().Show();
                }
                else
                {
				// ContainsKey is checked before Add because adding a key that is already present
				// throws; this method never removes the key, so every later click takes one of the
				// two branches that inspect the stored Process.
				if(!objHashtableProcesos.ContainsKey(ImpCostos_Retenciones))
				{
                    // Process.Start runs before Add, so if the executable is missing and Start
                    // throws, no entry is recorded and the next click attempts a fresh launch. The
                    // path is built by appending a backslash and the file name to
                    // getExecutionPath(), so each executable must sit directly in that directory.
                    objHashtableProcesos.Add(ImpCostos_Retenciones,Process.Start(getExecutionPath()+@"\UTRetenciones.exe"));
				}
				else if(((Process)objHashtableProcesos[ImpCostos_Retenciones]).HasExited)
				{
                    ((Process)objHashtableProcesos[ImpCostos_Retenciones]).Start();
				}
                }
			}
            else if (sNomOpcion.Equals(ImpCostos_FactGlobales))
			{
				
                if (!objHashtableProcesos.ContainsKey(ImpCostos_FactGlobales))
				{
                    // Same launch-once pattern, traced: the first click finds no key and starts
                    // MGIFAOBR.exe; a second click while it is open finds the key with HasExited
                    // false and does nothing, not even bringing the window forward; after the user
                    // closes it, the next click sees HasExited true and calls Start on the stored
                    // Process object, keeping the existing entry.
                    objHashtableProcesos.Add(ImpCostos_FactGlobales,Process.Start(getExecutionPath()+@"\MGIFAOBR.exe"));
				}
				else if(((Process)objHashtableProcesos[ImpCostos_FactGlobales]).HasExited)
				{
                    ((Process)objHashtableProcesos[ImpCostos_FactGlobales]).Start();
				}
			}
            else if (sNomOpcion.Equals(ImpCostos_FactDetalladas))
			{
				
                if (!objHashtableProcesos.ContainsKey(ImpCostos_FactDetalladas))
				{
                    objHashtableProcesos.Add(ImpCostos_FactDetalladas,Process.Start(getExecutionPath()+@"\MGIFARTO.exe"));
				}
				else if(((Process)objHashtableProcesos[ImpCostos_FactDetalladas]).HasExited)
				{
                    ((Process)objHashtableProcesos[ImpCostos_FactDetalladas]).Start();
				}
			}
            else if (sNomOpcion.Equals(ImpCostos_GastosIng))
			{
                // GastosIng uses the same development switch as Retenciones, but its form comes
                // from the ImputacionCostos factory.
                if (Configuration.DevelopmentMode)
                {
                    var objfrmGastosoIngresos = ImputacionCostos.GetFormGastosoIngresos();
                    objfrmGastosoIngresos.Show();
                }
                else
                {
			      	if(!objHashtableProcesos.ContainsKey(ImpCostos_GastosIng))
			    	{
                       objHashtableProcesos.Add(ImpCostos_GastosIng,Process.Start(getExecutionPath()+@"\MGasInOb.exe"));
			    	}
			    	else if(((Process)objHashtableProcesos[ImpCostos_GastosIng]).HasExited)
			    	{
                       ((Process)objHashtableProcesos[ImpCostos_GastosIng]).Start();
			    	}
                }
		    }
            else if (sNomOpcion.Equals(ImpCostos_CostosPendRecibir))
			{
				
                // This branch and the executable branches after it, up to ContFactCompra, have no
                // development-mode alternative and always go through the process collection.
                if (!objHashtableProcesos.ContainsKey(ImpCostos_CostosPendRecibir))
				{
                    objHashtableProcesos.Add(ImpCostos_CostosPendRecibir,Process.Start(getExecutionPath()+@"\UTCOSPTES.exe"));
				}
				else if(((Process)objHashtableProcesos[ImpCostos_CostosPendRecibir]).HasExited)
				{
                    ((Process)objHashtableProcesos[ImpCostos_CostosPendRecibir]).Start();
				}
			}
            else if (sNomOpcion.Equals(ImpCostos_ExisFinales))
			{
				
                if (!objHashtableProcesos.ContainsKey(ImpCostos_ExisFinales))
				{
                    objHashtableProcesos.Add(ImpCostos_ExisFinales,Process.Start(getExecutionPath()+@"\UTCOSEXIS.exe"));
				}
				else if(((Process)objHashtableProcesos[ImpCostos_ExisFinales]).HasExited)
				{
                    ((Process)objHashtableProcesos[ImpCostos_ExisFinales]).Start();
				}
			}
            else if (sNomOpcion.Equals(ImpCostos_ABCMPedidos))
			{
				
                if (!objHashtableProcesos.ContainsKey(ImpCostos_ABCMPedidos))
				{
                    objHashtableProcesos.Add(ImpCostos_ABCMPedidos,Process.Start(getExecutionPath()+@"\MPedido.exe"));
				}
				else if(((Process)objHashtableProcesos[ImpCostos_ABCMPedidos]).HasExited)
				{
                    ((Process)objHashtableProcesos[ImpCostos_ABCMPedidos]).Start();
				}
			}
            else if (sNomOpcion.Equals(ImpCostos_ConsultaPedidos))
			{
				
                if (!objHashtableProcesos.ContainsKey(ImpCostos_ConsultaPedidos))
				{
                    objHashtableProcesos.Add(ImpCostos_ConsultaPedidos,Process.Start(getExecutionPath()+@"\MConPed.exe"));
				}
				else if(((Process)objHashtableProcesos[ImpCostos_ConsultaPedidos]).HasExited)
				{
                    ((Process)objHashtableProcesos[ImpCostos_ConsultaPedidos]).Start();
				}
			}
            else if (sNomOpcion.Equals(ImpCostos_Albaranes))
			{
				
                if (!objHashtableProcesos.ContainsKey(ImpCostos_Albaranes))
				{
                    objHashtableProcesos.Add(ImpCostos_Albaranes,Process.Start(getExecutionPath()+@"\malbara.exe"));
				}
				else if(((Process)objHashtableProcesos[ImpCostos_Albaranes]).HasExited)
				{
                    ((Process)objHashtableProcesos[ImpCostos_Albaranes]).Start();
				}
			}
            else if (sNomOpcion.Equals(ImpCostos_RecepFact))
			{	
				
                if (!objHashtableProcesos.ContainsKey(ImpCostos_RecepFact))
				{
                    objHashtableProcesos.Add(ImpCostos_RecepFact,Process.Start(getExecutionPath()+@"\mrecalb.exe"));
				}
				else if(((Process)objHashtableProcesos[ImpCostos_RecepFact]).HasExited)
				{
                    ((Process)objHashtableProcesos[ImpCostos_RecepFact]).Start();
				}
			}
            else if (sNomOpcion.Equals(ImpCostos_Intercambios))
			{
				
                if (!objHashtableProcesos.ContainsKey(ImpCostos_Intercambios))
				{
                    objHashtableProcesos.Add(ImpCostos_Intercambios,Process.Start(getExecutionPath()+@"\mINTART.exe"));
				}
				else if(((Process)objHashtableProcesos[ImpCostos_Intercambios]).HasExited)
				{
                    ((Process)objHashtableProcesos[ImpCostos_Intercambios]).Start();
				}
			}
            else if (sNomOpcion.Equals(ImpCostos_AnalCostosArt))
			{
				
                if (!objHashtableProcesos.ContainsKey(ImpCostos_AnalCostosArt))
				{
                    objHashtableProcesos.Add(ImpCostos_AnalCostosArt,Process.Start(getExecutionPath()+@"\manacosa.exe"));
				}
				else if(((Process)objHashtableProcesos[ImpCostos_AnalCostosArt]).HasExited)
				{
                    ((Process)objHashtableProcesos[ImpCostos_AnalCostosArt]).Start();
				}
			}
            else if (sNomOpcion.Equals(ImpCostos_ContFactCompra))
			{
				
                if (!objHashtableProcesos.ContainsKey(ImpCostos_ContFactCompra))
				{
                    objHashtableProcesos.Add(ImpCostos_ContFactCompra,Process.Start(getExecutionPath()+@"\UWEntrCFCom.exe"));
				}
				else if(((Process)objHashtableProcesos[ImpCostos_ContFactCompra]).HasExited)
				{
                    ((Process)objHashtableProcesos[ImpCostos_ContFactCompra]).Start();
				}
			}
            else if (sNomOpcion.Equals(OpcionesDelMenu.ModuloImputacionCostos.ICostos.CompRetIva))
			{
				// From here to the end of the chain every option is form-only and is compared
				// directly against its OpcionesDelMenu constant rather than a local, since nothing
				// is stored under it.
				var objfrmComprobantesRetencionIva=ImputacionCostos.GetFormComprobantesRetencionIva();
				objfrmComprobantesRetencionIva.Show();
			}
            else if (sNomOpcion.Equals(OpcionesDelMenu.ModuloImputacionCostos.ICostos.BorrarFactura))
			{
				// Invoice deletion also just opens its form; no confirmation or process tracking
				// happens at this level.
				var frmBorrar = ImputacionCostos.GetFormBorrarFactura();
				frmBorrar.Show();
			}
            else if (sNomOpcion.Equals(OpcionesDelMenu.ModuloImputacionCostos.ICostos.ICompras.GeneracionContratos))
			{
				var frmGeneracion = ImputacionCostos.GetFormGeneracionContratos();
				frmGeneracion.Show();
			}
            else if (sNomOpcion.Equals(OpcionesDelMenu.ModuloImputacionCostos.ICostos.ICompras.ValidacionContratos))
			{
				var frmValidacion = ImputacionCostos.GetFormValidacionContratos();
				frmValidacion.Show();
            }
            else if (sNomOpcion.Equals(OpcionesDelMenu.ModuloImputacionCostos.ICostos.ICompras.MantenimientoContratos))
            {
                var frmMantenimiento = ImputacionCostos.GetFormMantenimientoContratos();
                frmMantenimiento.Show();
            }
            else if (sNomOpcion.Equals(OpcionesDelMenu.ModuloImputacionCostos.ICostos.ICompras.EmisionPedidos))
            {
                // EmisionPedidos is the last option in the chain; an option matching none of the
                // branches falls off the end, and the method returns without showing or starting
                // anything.
                var frmEmisionPedidos = ImputacionCostos.GetFormEmisionPedidos();
                frmEmisionPedidos.Show();
            }
		}
	
		/// <summary>
		/// Handles worker, timesheet, calendar and payroll-cost options. Two options come in pairs:
		/// the option whose name ends in A launches an executable, while its counterpart without
		/// the A opens a form for the same area.
		/// </summary>
		private static void EjecutarImpCostosTrabajador (string sNomOpcion)
		{
            string ImpCostos_Trab_DatosGenerales = OpcionesDelMenu.ModuloImputacionCostos.ICostos.Trabajador.DatosGenerales;
			string ImpCostos_Trab_DatosGeneralesA = OpcionesDelMenu.ModuloImputacionCostos.ICostos.Trabajador.DatosGeneralesA;
			string ImpCostos_Trab_ABCMCatTra = OpcionesDelMenu.ModuloImputacionCostos.ICostos.Trabajador.ABCMCatTra;
			string ImpCostos_Trab_ABCMCatTraA = OpcionesDelMenu.ModuloImputacionCostos.ICostos.Trabajador.ABCMCatTraA;
			string ImpCostos_Trab_ListTra = OpcionesDelMenu.ModuloImputacionCostos.ICostos.Trabajador.ListTra;
			string ImpCostos_Trab_PartesTra = OpcionesDelMenu.ModuloImputacionCostos.ICostos.Trabajador.PartesTra;
			string ImpCostos_Trab_PartesTra2 = OpcionesDelMenu.ModuloImputacionCostos.ICostos.Trabajador.PartesTraII;
			string ImpCostos_Trab_PartesTra3 = OpcionesDelMenu.ModuloImputacionCostos.ICostos.Trabajador.PartesTraIII;
			string ImpCostos_Trab_CuentaExpPersonal = OpcionesDelMenu.ModuloImputacionCostos.ICostos.Trabajador.CuentaExpPersonal;
			string ImpCostos_Trab_ListPartesTra = OpcionesDelMenu.ModuloImputacionCostos.ICostos.Trabajador.ListPartesTra;
			string ImpCostos_Trab_ListPartesMedProd = OpcionesDelMenu.ModuloImputacionCostos.ICostos.Trabajador.ListPartesMedProd;
			string ImpCostos_Trab_ListIncidencias = OpcionesDelMenu.ModuloImputacionCostos.ICostos.Trabajador.ListIncidencias;
			string ImpCostos_Trab_PartesTraObra = OpcionesDelMenu.ModuloImputacionCostos.ICostos.Trabajador.PartesTraObra;
			string ImpCostos_Trab_Cal_ParamCalendario = OpcionesDelMenu.ModuloImputacionCostos.ICostos.Trabajador.Calendario.ParamCalendario;
			string ImpCostos_Trab_Cal_CalLaboral = OpcionesDelMenu.ModuloImputacionCostos.ICostos.Trabajador.Calendario.CalLaboral;
			string ImpCostos_Trab_Cal_CalTrabajador = OpcionesDelMenu.ModuloImputacionCostos.ICostos.Trabajador.Calendario.CalTrabajador;
            string ImpCostos_Trab_CostosNom_IngCostoNomina = OpcionesDelMenu.ModuloImputacionCostos.ICostos.Trabajador.CostosNominas.IngCostoNomina;
            string ImpCostos_Trab_CostosNom_CostosDelPersonal = OpcionesDelMenu.ModuloImputacionCostos.ICostos.Trabajador.CostosNominas.CostosDelPersonal;
			
			// The executable for the A option is stored under the key of the non-A option,
			// ImpCostos_Trab_DatosGenerales. The non-A branch only shows a form and never touches
			// the collection, so the two branches do not compete for that key.
			if(sNomOpcion.Equals(ImpCostos_Trab_DatosGeneralesA))
			{				
				if(!objHashtableProcesos.ContainsKey(ImpCostos_Trab_DatosGenerales))
				{
                    objHashtableProcesos.Add(ImpCostos_Trab_DatosGenerales, Process.Start(getExecutionPath()+@"\mtrabaja.exe"));
				}
				else if(((Process)objHashtableProcesos[ImpCostos_Trab_DatosGenerales]).HasExited)
				{
                    ((Process)objHashtableProcesos[ImpCostos_Trab_DatosGenerales]).Start();
				}
			}
            else if (sNomOpcion.Equals(ImpCostos_Trab_DatosGenerales))
			{
                var FrmTrabajadorDatosPersonales = ImputacionCostos.GetFormTrabajadorDatosPersonales();
                FrmTrabajadorDatosPersonales.Show();
			}
            else if (sNomOpcion.Equals(ImpCostos_Trab_ABCMCatTraA))
			{
				// As with the general-data pair, UTPueTra.exe is keyed by
				// ImpCostos_Trab_ABCMCatTra, the plain option's string, not by the A option it was
				// launched from.
				if(!objHashtableProcesos.ContainsKey(ImpCostos_Trab_ABCMCatTra))
				{
                    objHashtableProcesos.Add(ImpCostos_Trab_ABCMCatTra, Process.Start(getExecutionPath()+@"\UTPueTra.exe"));
				}
				else if(((Process)objHashtableProcesos[ImpCostos_Trab_ABCMCatTra]).HasExited)
				{
                    ((Process)objHashtableProcesos[ImpCostos_Trab_ABCMCatTra]).Start();
				}
			}
            else if (sNomOpcion.Equals(ImpCostos_Trab_ABCMCatTra))
			{
                var FrmPuestoTrabajador = ImputacionCostos.GetFormPuestoTrabajador();
                FrmPuestoTrabajador.Show();
			}
            else if (sNomOpcion.Equals(ImpCostos_Trab_ListTra))
			{
				// Listings and timesheet tools from here through PartesTraObra are
				// executable-only. Each uses its own option string as its key, so several can run
				// at the same time, and a running one does not block launching another.
				if(!objHashtableProcesos.ContainsKey(ImpCostos_Trab_ListTra))
				{
                    objHashtableProcesos.Add(ImpCostos_Trab_ListTra, Process.Start(getExecutionPath()+@"\UWLsTraba.exe"));
				}
				else if(((Process)objHashtableProcesos[ImpCostos_Trab_ListTra]).HasExited)
				{
                    ((Process)objHashtableProcesos[ImpCostos_Trab_ListTra]).Start();
				}
			}
            else if (sNomOpcion.Equals(ImpCostos_Trab_PartesTra))
			{
				if(!objHashtableProcesos.ContainsKey(ImpCostos_Trab_PartesTra))
				{
                    objHashtableProcesos.Add(ImpCostos_Trab_PartesTra, Process.Start(getExecutionPath()+@"\MPartEst.exe"));
				}
				else if(((Process)objHashtableProcesos[ImpCostos_Trab_PartesTra]).HasExited)
				{
                    ((Process)objHashtableProcesos[ImpCostos_Trab_PartesTra]).Start();
				}
			}
            else if (sNomOpcion.Equals(ImpCostos_Trab_PartesTra2))
			{
				if(!objHashtableProcesos.ContainsKey(ImpCostos_Trab_PartesTra2))
				{
                    // PartesTraII and PartesTraIII are separate options with separate executables
                    // and keys; an open UTcopPart process does not prevent UTAParTra from
                    // starting.
                    objHashtableProcesos.Add(ImpCostos_Trab_PartesTra2, Process.Start(getExecutionPath()+@"\UTcopPart.exe"));
				}
				else if(((Process)objHashtableProcesos[ImpCostos_Trab_PartesTra2]).HasExited)
				{
                    ((Process)objHashtableProcesos[ImpCostos_Trab_PartesTra2]).Start();
				}
			}
            else if (sNomOpcion.Equals(ImpCostos_Trab_PartesTra3))
			{
				if(!objHashtableProcesos.ContainsKey(ImpCostos_Trab_PartesTra3))
				{
                    objHashtableProcesos.Add(ImpCostos_Trab_PartesTra3, Process.Start(getExecutionPath()+@"\UTAParTra.exe"));
				}
				else if(((Process)objHashtableProcesos[ImpCostos_Trab_PartesTra3]).HasExited)
				{
                    ((Process)objHashtableProcesos[ImpCostos_Trab_PartesTra3]).Start();
				}
			}
            else if (sNomOpcion.Equals(ImpCostos_Trab_CuentaExpPersonal))
			{
				if(!objHashtableProcesos.ContainsKey(ImpCostos_Trab_CuentaExpPersonal))
				{
                    objHashtableProcesos.Add(ImpCostos_Trab_CuentaExpPersonal, Process.Start(getExecutionPath()+@"\UWCEPers.exe"));
				}
				else if(((Process)objHashtableProcesos[ImpCostos_Trab_CuentaExpPersonal]).HasExited)
				{
                    ((Process)objHashtableProcesos[ImpCostos_Trab_CuentaExpPersonal]).Start();
				}
			}
            else if (sNomOpcion.Equals(ImpCostos_Trab_ListPartesTra))
			{
				if(!objHashtableProcesos.ContainsKey(ImpCostos_Trab_ListPartesTra))
				{
                    objHashtableProcesos.Add(ImpCostos_Trab_ListPartesTra, Process.Start(getExecutionPath()+@"\UWLISTRAC.exe"));
				}
				else if(((Process)objHashtableProcesos[ImpCostos_Trab_ListPartesTra]).HasExited)
				{
                    ((Process)objHashtableProcesos[ImpCostos_Trab_ListPartesTra]).Start();
				}
			}
            else if (sNomOpcion.Equals(ImpCostos_Trab_ListPartesMedProd))
			{
				if(!objHashtableProcesos.ContainsKey(ImpCostos_Trab_ListPartesMedProd))
				{
                    objHashtableProcesos.Add(ImpCostos_Trab_ListPartesMedProd, Process.Start(getExecutionPath()+@"\UWtracosmp.exe"));
				}
				else if(((Process)objHashtableProcesos[ImpCostos_Trab_ListPartesMedProd]).HasExited)
				{
                    ((Process)objHashtableProcesos[ImpCostos_Trab_ListPartesMedProd]).Start();
				}
			}
            else if (sNomOpcion.Equals(ImpCostos_Trab_ListIncidencias))
			{
				if(!objHashtableProcesos.ContainsKey(ImpCostos_Trab_ListIncidencias))
				{
                    objHashtableProcesos.Add(ImpCostos_Trab_ListIncidencias, Process.Start(getExecutionPath()+@"\UWParInci.exe"));
				}
				else if(((Process)objHashtableProcesos[ImpCostos_Trab_ListIncidencias]).HasExited)
				{
                    ((Process)objHashtableProcesos[ImpCostos_Trab_ListIncidencias]).Start();
				}
			}
            else if (sNomOpcion.Equals(ImpCostos_Trab_PartesTraObra))
			{
				if(!objHashtableProcesos.ContainsKey(ImpCostos_Trab_PartesTraObra))
				{
                    objHashtableProcesos.Add(ImpCostos_Trab_PartesTraObra, Process.Start(getExecutionPath()+@"\UWPartAux.exe"));
				}
				else if(((Process)objHashtableProcesos[ImpCostos_Trab_PartesTraObra]).HasExited)
				{
                    ((Process)objHashtableProcesos[ImpCostos_Trab_PartesTraObra]).Start();
				}
			}
            else if (sNomOpcion.Equals(ImpCostos_Trab_Cal_CalLaboral))
			{
                // The calendar and payroll-cost options are all form-only and ignore
                // DevelopmentMode. Their branch order (work calendar, payroll input, calendar
                // parameters, worker calendar, personnel costs) would matter only if two of their
                // constants held the same text.
                var FrmCalLaboral = ImputacionCostos.GetFormCalLaboral();
                FrmCalLaboral.Show();
			}
            else if (sNomOpcion.Equals(ImpCostos_Trab_CostosNom_IngCostoNomina))
            {
                var frmIngCostNom = ImputacionCostos.GetFormIngresoCostosNomina();
                frmIngCostNom.Show();
            }
            else if (sNomOpcion.Equals(ImpCostos_Trab_Cal_ParamCalendario))
			{
                var FrmParamCalendario = ImputacionCostos.GetFormParamCalendario();
                FrmParamCalendario.Show();
			}
            else if (sNomOpcion.Equals(ImpCostos_Trab_Cal_CalTrabajador))
			{
                var FrmCalTrabajador = ImputacionCostos.GetFormCalTrabajador();
                FrmCalTrabajador.Show();
			}
            else if (sNomOpcion.Equals(ImpCostos_Trab_CostosNom_CostosDelPersonal))
			{
                var FrmCostosDelPersonal = ImputacionCostos.GetFormCostosDelPersonal();
                FrmCostosDelPersonal.Show();
			}
		}
	
		/// <summary>
		/// Handles fixed-asset options: rates, rate assignment, machinery timesheets, asset cost
		/// imputation, asset movements and listings. Tarifas and PartesMaq switch to in-process
		/// forms under DevelopmentMode; every other option here starts an executable.
		/// </summary>
		private static void EjecutarImpCostosInmovilizado (string sNomOpcion)
		{
            string Inmovilizado_Tarifas = OpcionesDelMenu.ModuloImputacionCostos.Inmovilizado.Tarifas;
			string Inmovilizado_AsigTarifas = OpcionesDelMenu.ModuloImputacionCostos.Inmovilizado.AsigTarifas;
			string Inmovilizado_PartesMaq = OpcionesDelMenu.ModuloImputacionCostos.Inmovilizado.PartesMaq;
			string Inmovilizado_PartesMaqObra = OpcionesDelMenu.ModuloImputacionCostos.Inmovilizado.PartesMaqObra;
			string Inmovilizado_ImputCostosInm = OpcionesDelMenu.ModuloImputacionCostos.Inmovilizado.ImputCostosInm;
			string Inmovilizado_MovInmAObra = OpcionesDelMenu.ModuloImputacionCostos.Inmovilizado.MovInmAObra;
			string Inmovilizado_MovInmPorObra = OpcionesDelMenu.ModuloImputacionCostos.Inmovilizado.MovInmPorObra;
			string Inmovilizado_CtaExpPartesMaq = OpcionesDelMenu.ModuloImputacionCostos.Inmovilizado.CtaExpPartesMaq;
			string Inmovilizado_ListInm = OpcionesDelMenu.ModuloImputacionCostos.Inmovilizado.ListInm;
			string Inmovilizado_ListInmUbi = OpcionesDelMenu.ModuloImputacionCostos.Inmovilizado.ListInmUbi;
			
			if(sNomOpcion.Equals(Inmovilizado_Tarifas))
			{
                // Here the development check is the first link of an else-if chain rather than a
                // separate if/else. In DevelopmentMode the form is shown and the process checks
                // are skipped; otherwise the chain falls through to the usual launch-or-restart
                // logic, with the same effect as the nested form used for Retenciones.
                if (Configuration.DevelopmentMode)
                {
                    var objFrmTarifas = ImputacionCostos.GetFormTarifas();
                    objFrmTarifas.Show();
                }
			    else if(!objHashtableProcesos.ContainsKey(Inmovilizado_Tarifas))
				{
                    objHashtableProcesos.Add(Inmovilizado_Tarifas, Process.Start(getExecutionPath()+@"\UTTarifas.exe"));
				}
				else if(((Process)objHashtableProcesos[Inmovilizado_Tarifas]).HasExited)
				{
                    ((Process)objHashtableProcesos[Inmovilizado_Tarifas]).Start();
				}
			}
            else if (sNomOpcion.Equals(Inmovilizado_AsigTarifas))
			{
				// AsigTarifas has no form alternative, so it launches UTInmTarsub.exe whatever the
				// value of DevelopmentMode.
				if(!objHashtableProcesos.ContainsKey(Inmovilizado_AsigTarifas))
				{
                    objHashtableProcesos.Add(Inmovilizado_AsigTarifas, Process.Start(getExecutionPath()+@"\UTInmTarsub.exe"));
				}
				else if(((Process)objHashtableProcesos[Inmovilizado_AsigTarifas]).HasExited)
				{
                    ((Process)objHashtableProcesos[Inmovilizado_AsigTarifas]).Start();
				}
			}
            else if (sNomOpcion.Equals(Inmovilizado_PartesMaq))
            {
                // Same chained development switch as Tarifas, here showing the machinery-timesheet
                // form instead of starting UTPartesI.exe.
                if(Configuration.DevelopmentMode)
                {
                    var FrmPartesdeMaquinaria = ImputacionCostos.GetFormPartesdeMaquinaria();
                    FrmPartesdeMaquinaria.Show();                    
                }
                else if(!objHashtableProcesos.ContainsKey(Inmovilizado_PartesMaq))
				{
                    objHashtableProcesos.Add(Inmovilizado_PartesMaq, Process.Start(getExecutionPath()+@"\UTPartesI.exe"));
				}
				else if(((Process)objHashtableProcesos[Inmovilizado_PartesMaq]).HasExited)
				{
                    ((Process)objHashtableProcesos[Inmovilizado_PartesMaq]).Start();
				}
			}
            else if (sNomOpcion.Equals(Inmovilizado_PartesMaqObra))
			{
				if(!objHashtableProcesos.ContainsKey(Inmovilizado_PartesMaqObra))
				{
                    objHashtableProcesos.Add(Inmovilizado_PartesMaqObra, Process.Start(getExecutionPath()+@"\UTParInmOb.exe"));
				}
				else if(((Process)objHashtableProcesos[Inmovilizado_PartesMaqObra]).HasExited)
				{
                    ((Process)objHashtableProcesos[Inmovilizado_PartesMaqObra]).Start();
				}
			}
            else if (sNomOpcion.Equals(Inmovilizado_ImputCostosInm))
			{
				if(!objHashtableProcesos.ContainsKey(Inmovilizado_ImputCostosInm))
				{
                    objHashtableProcesos.Add(Inmovilizado_ImputCostosInm, Process.Start(getExecutionPath()+@"\uwValInmob.exe"));
				}
				else if(((Process)objHashtableProcesos[Inmovilizado_ImputCostosInm]).HasExited)
				{
                    ((Process)objHashtableProcesos[Inmovilizado_ImputCostosInm]).Start();
				}
			}
            else if (sNomOpcion.Equals(Inmovilizado_MovInmAObra))
			{
				if(!objHashtableProcesos.ContainsKey(Inmovilizado_MovInmAObra))
				{
                    objHashtableProcesos.Add(Inmovilizado_MovInmAObra, Process.Start(getExecutionPath()+@"\MCExpMaq.exe"));
				}
				else if(((Process)objHashtableProcesos[Inmovilizado_MovInmAObra]).HasExited)
				{
                    ((Process)objHashtableProcesos[Inmovilizado_MovInmAObra]).Start();
				}
			}
            else if (sNomOpcion.Equals(Inmovilizado_MovInmPorObra))
			{
				if(!objHashtableProcesos.ContainsKey(Inmovilizado_MovInmPorObra))
				{
                    objHashtableProcesos.Add(Inmovilizado_MovInmPorObra, Process.Start(getExecutionPath()+@"\UWMovInOb.exe"));
				}
				else if(((Process)objHashtableProcesos[Inmovilizado_MovInmPorObra]).HasExited)
				{
                    ((Process)objHashtableProcesos[Inmovilizado_MovInmPorObra]).Start();
				}
			}
            else if (sNomOpcion.Equals(Inmovilizado_CtaExpPartesMaq))
			{
				if(!objHashtableProcesos.ContainsKey(Inmovilizado_CtaExpPartesMaq))
				{
                    // MCEPrtMa.exe is a different file from MCExpMaq.exe used for MovInmAObra, and
                    // the two options use different keys, so each is tracked on its own.
                    objHashtableProcesos.Add(Inmovilizado_CtaExpPartesMaq, Process.Start(getExecutionPath()+@"\MCEPrtMa.exe"));
				}
				else if(((Process)objHashtableProcesos[Inmovilizado_CtaExpPartesMaq]).HasExited)
				{
                    ((Process)objHashtableProcesos[Inmovilizado_CtaExpPartesMaq]).Start();
				}
			}
            else if (sNomOpcion.Equals(Inmovilizado_ListInm))
			{
				if(!objHashtableProcesos.ContainsKey(Inmovilizado_ListInm))
				{
                    objHashtableProcesos.Add(Inmovilizado_ListInm, Process.Start(getExecutionPath()+@"\UWlisInmov.exe"));
				}
				else if(((Process)objHashtableProcesos[Inmovilizado_ListInm]).HasExited)
				{
                    ((Process)objHashtableProcesos[Inmovilizado_ListInm]).Start();
				}
			}
            else if (sNomOpcion.Equals(Inmovilizado_ListInmUbi))
			{
				if(!objHashtableProcesos.ContainsKey(Inmovilizado_ListInmUbi))
				{
                    objHashtableProcesos.Add(Inmovilizado_ListInmUbi, Process.Start(getExecutionPath()+@"\UWStockIn.exe"));
				}
				else if(((Process)objHashtableProcesos[Inmovilizado_ListInmUbi]).HasExited)
				{
                    ((Process)objHashtableProcesos[Inmovilizado_ListInmUbi]).Start();
				}
			}
		}
	
		/// <summary>
		/// Handles query options: the invoice query and stock by article start executables, while
		/// article movements opens a form. Only two option strings are held in locals because only
		/// those two serve as process keys.
		/// </summary>
		private static void EjecutarImpCostosConsulta (string sNomOpcion)
		{
            string Consulta_ConsFact = OpcionesDelMenu.ModuloImputacionCostos.Consulta.ConsFact;
			string Consulta_StockArticulos = OpcionesDelMenu.ModuloImputacionCostos.Consulta.StockArticulos;
			
			if (sNomOpcion.Equals(Consulta_ConsFact))
			{
				if(!objHashtableProcesos.ContainsKey(Consulta_ConsFact))
				{
                    objHashtableProcesos.Add(Consulta_ConsFact,Process.Start(getExecutionPath()+@"\mconfac.exe"));
				}
				else if(((Process)objHashtableProcesos[Consulta_ConsFact]).HasExited)
				{
                    ((Process)objHashtableProcesos[Consulta_ConsFact]).Start();
				}
			}
            else if (sNomOpcion.Equals(OpcionesDelMenu.ModuloImputacionCostos.Consulta.MovimientosArticulos))
            {
                var frmMov = ImputacionCostos.GetFormMovimientosArticulos();
                frmMov.Show();
            }
            else if (sNomOpcion.Equals(Consulta_StockArticulos))
			{
				// While UWStockAr.exe is running, further selections of the stock query are
				// ignored rather than opening another copy.
				if(!objHashtableProcesos.ContainsKey(Consulta_StockArticulos))
				{
                    objHashtableProcesos.Add(Consulta_StockArticulos,Process.Start(getExecutionPath()+@"\UWStockAr.exe"));
				}
				else if(((Process)objHashtableProcesos[Consulta_StockArticulos]).HasExited)
				{
                    ((Process)objHashtableProcesos[Consulta_StockArticulos]).Start();
				}
			}
		}
		
		/// <summary>
		/// Entry point for the work-order menu: the same option is passed to both handlers in turn.
		/// EjecutarImpCostosOrdTrab acts only on its three work-order options and returns without
		/// effect for anything else, so any other option passes through it before being offered to
		/// EjecutarImpCostosInformes.
		/// </summary>
		private static void EjecutarOrdenesTrabajo(string sNomOpcion)
		{
			EjecutarImpCostosOrdTrab(sNomOpcion);			
			// Runs even when the first handler has already matched; if an option string were
			// recognised by both handlers, both actions would take place.
			EjecutarImpCostosInformes(sNomOpcion);
		}
		
		/// <summary>
		/// Handles generating, querying and updating work orders. Each option launches its own
		/// executable and tracks it under its option string in objHashtableProcesos; there is no
		/// form or development-mode path here.
		/// </summary>
		private static void EjecutarImpCostosOrdTrab (string sNomOpcion)
		{
			string OrdenesTrab_GenerarOrdTra = OpcionesDelMenu.ModuloImputacionCostos.OrdenesTrab.OrdTra.GenerarOrdTra;
			string OrdenesTrab_ConsultarOrdTra = OpcionesDelMenu.ModuloImputacionCostos.OrdenesTrab.OrdTra.ConsultarOrdTra;
			string OrdenesTrab_ActualizarOrdTra = OpcionesDelMenu.ModuloImputacionCostos.OrdenesTrab.OrdTra.ActualizarOrdTra;
	
			// Example: selecting ConsultarOrdTra while UWObrPlani.exe from GenerarOrdTra is still
			// open starts UTCPOLTRA.exe, because each option has its own key; selecting
			// GenerarOrdTra again at that moment does nothing.
			if (sNomOpcion.Equals(OrdenesTrab_GenerarOrdTra)) 
			{
				if(!objHashtableProcesos.ContainsKey(OrdenesTrab_GenerarOrdTra))
				{
                    objHashtableProcesos.Add(OrdenesTrab_GenerarOrdTra, Process.Start(getExecutionPath()+@"\UWObrPlani.exe"));
				}
				else if(((Process)objHashtableProcesos[OrdenesTrab_GenerarOrdTra]).HasExited)
				{
                    ((Process)objHashtableProcesos[OrdenesTrab_GenerarOrdTra]).Start();
				}
			}
            else if (sNomOpcion.Equals(OrdenesTrab_ConsultarOrdTra))
			{
				if(!objHashtableProcesos.ContainsKey(OrdenesTrab_ConsultarOrdTra))
				{
                    // When a stored process has exited, Start relaunches it through the same
                    // Process object instead of replacing the collection entry, so the key keeps
                    // pointing at one instance across restarts.
                    objHashtableProcesos.Add(OrdenesTrab_ConsultarOrdTra, Process.Start(getExecutionPath()+@"\UTCPOLTRA.exe"));
				}
				else if(((Process)objHashtableProcesos[OrdenesTrab_ConsultarOrdTra]).HasExited)
				{
                    ((Process)objHashtableProcesos[OrdenesTrab_ConsultarOrdTra]).Start();
				}
			}
            else if (sNomOpcion.Equals(OrdenesTrab_ActualizarOrdTra))
			{
				if(!objHashtableProcesos.ContainsKey(OrdenesTrab_ActualizarOrdTra))
				{
                    // Like every other launch, the executable is started with no command-line
                    // arguments, so the executable is told nothing about the menu option beyond
                    // which file is run.
                    objHashtableProcesos.Add(OrdenesTrab_ActualizarOrdTra, Process.Start(getExecutionPath()+@"\UTREPOLTRA.exe"));
				}
				else if(((Process)objHashtableProcesos[OrdenesTrab_ActualizarOrdTra]).HasExited)
				{
                    ((Process)objHashtableProcesos[OrdenesTrab_ActualizarOrdTra]).Start();
				}
			}

		}
	
	}
}
