/*
 * Maps a selected option of the property-development menu tree to a program or a form. Each option
 * name is compared with constants from OpcionesDelMenu, and a match either starts an executable
 * from the application's execution path or shows a form obtained from Ficheros. Started processes
 * are kept in the shared hashtable objHashtableProcesos, keyed by option name. A second click
 * while that program still runs does nothing, and a click after it has exited starts it again from
 * the stored Process. EjecutablesModInmobiliaria is the entry point: it records the selected node
 * and its route, hands the same option key to every group method in turn, and shows any exception
 * in a FormException dialog.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using VelvoRia.Config;
using ORATHOR.Comunicacion;
using Ficheros = ORATHOR.Comunicacion.ModuloPromotora.Ficheros;

using Infragistics.Win.UltraWinTree;
using Zalvovex.WinForms.Util;

namespace ORATHOR.MenuPrincipal
{
    /// <summary>
    /// Clase para llamar a todos los ejecutables desde el menú principal.
    /// </summary>
    public partial class LanzadorEjecutables
    {
        /// <summary>
        /// Handles three cost-imputation report options with the same launch pattern as the
        /// master-file options. Because the branches form an else-if chain, at most one program is
        /// started per call, and a name matching none of the three does nothing.
        /// </summary>
        private static void EjecutarImpCostosInformes(string sNomOpcion)
        {
            string sNomOpciIC = OpcionesDelMenu.ModuloImputacionCostos.OrdenesTrab.Informes.ImpresCont;
            string sNomOpciPP = OpcionesDelMenu.ModuloImputacionCostos.OrdenesTrab.Informes.PrevProdu;
            string sNomOpiInCos = OpcionesDelMenu.ModuloImputacionCostos.OrdenesTrab.Informes.IncidImpCostos;

            #region IMPRESION DE CONTRATOS
            // Equals is called on sNomOpcion itself, so a null option name throws a
            // NullReferenceException here rather than falling through.
            if (sNomOpcion.Equals(sNomOpciIC))
            {
                // A missing key means this option has never been launched. If the key exists, the
                // cached Process is checked with HasExited, and a still-running program is left
                // alone, so each option has at most one tracked instance.
                if (!(objHashtableProcesos.ContainsKey(sNomOpciIC)))
                {
                    // Add runs only after Process.Start returns. If the executable cannot be
                    // started and Start throws, no entry is stored, and the next click tries the
                    // launch again from scratch.
                    objHashtableProcesos.Add(sNomOpciIC, Process.Start(getExecutionPath() + @"\UWComPre.exe"));
                }
                else if (((Process)objHashtableProcesos[sNomOpciIC]).HasExited)
                {
                    ((Process)objHashtableProcesos[sNomOpciIC]).Start();
                }
            }
            #endregion

            #region PURCHASE ORDERS - PREVISION PRODUCCION MANUAL

            else if (sNomOpcion.Equals(sNomOpciPP))
            {
                // Same check-then-launch pattern as the contract-printing branch, keyed by the
                // production-forecast option name.
                if (!(objHashtableProcesos.ContainsKey(sNomOpciPP)))
                {
                    objHashtableProcesos.Add(sNomOpciPP, Process.Start(getExecutionPath() + @"\UWPrePro.exe"));
                }
                else if (((Process)objHashtableProcesos[sNomOpciPP]).HasExited)
                {
                    ((Process)objHashtableProcesos[sNomOpciPP]).Start();
                }
            }
            #endregion

            #region DETALLE INCIDENCIA OPs
            else if (sNomOpcion.Equals(sNomOpiInCos))
            {
                // Same pattern for the incident-detail report, keyed by sNomOpiInCos.
                if (!(objHashtableProcesos.ContainsKey(sNomOpiInCos)))
                {
                    objHashtableProcesos.Add(sNomOpiInCos, Process.Start(getExecutionPath() + @"\URInImCos.exe"));
                }
                else if (((Process)objHashtableProcesos[sNomOpiInCos]).HasExited)
                {
                    ((Process)objHashtableProcesos[sNomOpiInCos]).Start();
                }

            }
            #endregion
        }


        /// <summary>
        /// Método que lanza un nuevo proceso asociado a la opción seleccionada.
        /// </summary>
        public static void EjecutablesModInmobiliaria(UltraTreeNode objUltraTreeNode)
        {
            // Any exception from the group launchers, for example a Win32Exception from
            // Process.Start when an executable is absent, is caught below, so a failed launch
            // never propagates to the menu's caller.
            try
            {
                // The node and its route are stored in shared static fields before any launcher
                // runs, so they already describe the current selection while it is handled.
                objUltraTreeNodeOpcionSeleccionada = objUltraTreeNode;
                string sNomOpcion = objUltraTreeNode.Key;

                // The route is built for the promotora module, whatever group the node belongs to.
                sCodPant = ObtenerRutaNodo(Zalvovex.TiposDatos.NombresDeLosModulos.ModuloPromotora, objUltraTreeNode);

                // The same key goes to all five groups in this order. Each group compares it only
                // against its own option names and ignores the rest, so a single click normally
                // triggers just one branch.
                EjecutablesModInmMaestros(sNomOpcion);
                EjecutablesModInmComercial(sNomOpcion);
                EjecutablesModInmReservas(sNomOpcion);
                EjecutablesModInmContratos(sNomOpcion);
                EjecutablesModInmEscrituras(sNomOpcion);
            }
            catch (Exception ex)
            {
                // If a launcher throws, the remaining group calls after it are skipped, and the
                // error is shown modally before control returns.
                FormException objFormException = new FormException(ex);
                objFormException.ShowDialog();
            }
        }

        #region PRIVATE METHODS

        /// <summary>
        /// Master options are split across three dispatchers: files, listings and reports. Each one
        /// returns without effect when the key is not among its names.
        /// </summary>
        private static void EjecutablesModInmMaestros(string sNomOpcion)
        {
            EjecutarMaestrosFich(sNomOpcion);
            EjecutarMaestrosListados(sNomOpcion);
            EjecutarMaestrosInformes(sNomOpcion);
        }

        /// <summary>
        /// Commercial group: potential customers first, then commercial listings.
        /// </summary>
        private static void EjecutablesModInmComercial(string sNomOpcion)
        {
            EjecutarPotencialesComercial(sNomOpcion);
            EjecutarListadosComercial(sNomOpcion);
        }

        /// <summary>
        /// Reservations group: clients, reservations, then subsidies and rentals.
        /// </summary>
        private static void EjecutablesModInmReservas(string sNomOpcion)
        {
            EjecutarClientesReservas(sNomOpcion);
            EjecutarReservasReservas(sNomOpcion);
            EjecutarSubvencionesAlquileresReservas(sNomOpcion);
        }

        /// <summary>
        /// Contracts group: clients, contracts and contract listings.
        /// </summary>
        private static void EjecutablesModInmContratos(string sNomOpcion)
        {
            EjecutarClientesContratos(sNomOpcion);
            EjecutarContratosContratos(sNomOpcion);
            EjecutarListadosContratos(sNomOpcion);
        }

        /// <summary>
        /// Deeds group: processes and then listings.
        /// </summary>
        private static void EjecutablesModInmEscrituras(string sNomOpcion)
        {
            EjecutarProcesosEscrituras(sNomOpcion);
            EjecutarListadosEscrituras(sNomOpcion);
        }
        #endregion

        #region MAESTROS

        #region Ficheros
        /// <summary>
        /// Dispatcher for the master-file menu, comparing the key against twenty option names. Some
        /// options always start an external executable. Some always show a form from Ficheros.
        /// Others choose between the two according to
        /// VelvoRia.Config.Configuration.DevelopmentMode.
        /// </summary>
        private static void EjecutarMaestrosFich(string sNomOpcion)
        {
            string sNomOpciEI = OpcionesDelMenu.ModuloPromotora.FMaestros.Ficheros.EmpInm;
            string sNomOpciCA = OpcionesDelMenu.ModuloPromotora.FMaestros.Ficheros.ClavesAcceso;
            string sNomOpciAR = OpcionesDelMenu.ModuloPromotora.FMaestros.Ficheros.Arquitectos;
            string sNomOpciFA = OpcionesDelMenu.ModuloPromotora.FMaestros.Ficheros.Fases;
            string sNomOpciZO = OpcionesDelMenu.ModuloPromotora.FMaestros.Ficheros.Zonas;
            string sNomOpciGR = OpcionesDelMenu.ModuloPromotora.FMaestros.Ficheros.GruposVend;
            string sNomOpciVE = OpcionesDelMenu.ModuloPromotora.FMaestros.Ficheros.Vendedores;
            string sNomOpciPPA = OpcionesDelMenu.ModuloPromotora.FMaestros.Ficheros.PromocionesAntigua;
            string sNomOpciPP = OpcionesDelMenu.ModuloPromotora.FMaestros.Ficheros.Promociones;
            string sNomOpciPM = OpcionesDelMenu.ModuloPromotora.FMaestros.Ficheros.PromocionesModoAdministrador;
            string sNomOpciPRA = OpcionesDelMenu.ModuloPromotora.FMaestros.Ficheros.ProductosAntigua;
            string sNomOpciPR = OpcionesDelMenu.ModuloPromotora.FMaestros.Ficheros.Productos;
            string sNomOpciPMS = OpcionesDelMenu.ModuloPromotora.FMaestros.Ficheros.ProductosModoSeguro;
            string sNomOpciPMA = OpcionesDelMenu.ModuloPromotora.FMaestros.Ficheros.ProductosModoAdministrador;
            string sNomOpciPD = OpcionesDelMenu.ModuloPromotora.FMaestros.Ficheros.DuplicarProductos;
            string sNomOpciCF = OpcionesDelMenu.ModuloPromotora.FMaestros.Ficheros.CambioFechaEnt;
            string sNomOpciCD = OpcionesDelMenu.ModuloPromotora.FMaestros.Ficheros.CertDecInq;
            string sNomOpciCC = OpcionesDelMenu.ModuloPromotora.FMaestros.Ficheros.CertDecComp;
            string sNomOpciCP = OpcionesDelMenu.ModuloPromotora.FMaestros.Ficheros.CertRentaProv;
            string sNomOpciPR2 = OpcionesDelMenu.ModuloPromotora.FMaestros.Ficheros.PromocionesRazones;

            #region Empresa
            if (sNomOpcion.Equals(sNomOpciEI))
            {
                // The kind of main database connection decides which executable is launched for
                // the company option. Both variants are stored under the same key sNomOpciEI.
                if (ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal().IsAccess())
                {
                    if (!(objHashtableProcesos.ContainsKey(sNomOpciEI)))
                    {
                        objHashtableProcesos.Add(sNomOpciEI, Process.Start(getExecutionPath() + @"\MACEmpre.exe"));
                    }
                    else if (((Process)objHashtableProcesos[sNomOpciEI]).HasExited)
                    {
                        ((Process)objHashtableProcesos[sNomOpciEI]).Start();
                    }
                }
                else
                {
                    // Because the key is shared with the other branch, a process started under one
                    // connection type is the one found here. If it has exited, that stored process
                    // is restarted.
                    if (!(objHashtableProcesos.ContainsKey(sNomOpciEI)))
                    {
                        objHashtableProcesos.Add(sNomOpciEI, Process.Start(getExecutionPath() + @"\MOREmpre.exe"));
                    }
                    else if (((Process)objHashtableProcesos[sNomOpciEI]).HasExited)
                    {
                        ((Process)objHashtableProcesos[sNomOpciEI]).Start();
                    }
                }
            }
            #endregion

            #region Claves de acceso
            else if (sNomOpcion.Equals(sNomOpciCA))
            {
                if (!(objHashtableProcesos.ContainsKey(sNomOpciCA)))
                {
                    objHashtableProcesos.Add(sNomOpciCA, Process.Start(getExecutionPath() + @"\UTEmIBAccesos.exe"));
                }
                else if (((Process)objHashtableProcesos[sNomOpciCA]).HasExited)
                {
                    ((Process)objHashtableProcesos[sNomOpciCA]).Start();
                }
            }
            #endregion

            #region Arquitectos
            else if (sNomOpcion.Equals(sNomOpciAR))
            {
                // In development mode the in-process form is shown and no hashtable entry is
                // created. Outside it, the external executable is tracked as usual.
                if (VelvoRia.Config.Configuration.DevelopmentMode)
                {
                    // Show is non-modal, so this call returns at once. Repeated clicks rely on
                    // whatever instance getFormArquitectos returns.
                    Ficheros.getFormArquitectos().Show();
                }
                else
                {
                    if (!(objHashtableProcesos.ContainsKey(sNomOpciAR)))
                    {
                        objHashtableProcesos.Add(sNomOpciAR, Process.Start(getExecutionPath() + @"\UTArquitectos.exe"));
                    }
                    else if (((Process)objHashtableProcesos[sNomOpciAR]).HasExited)
                    {
                        ((Process)objHashtableProcesos[sNomOpciAR]).Start();
                    }
                }
            }
            #endregion

            #region Fases
            else if (sNomOpcion.Equals(sNomOpciFA))
            {
                // Same development-mode switch as the architects option, here between the phases
                // form and its executable.
                if (VelvoRia.Config.Configuration.DevelopmentMode)
                {
                    Ficheros.getFormFases().Show();
                }
                else
                {
                    if (!(objHashtableProcesos.ContainsKey(sNomOpciFA)))
                    {
                        objHashtableProcesos.Add(sNomOpciFA, Process.Start(getExecutionPath() + @"\UTEmFase.exe"));
                    }
                    else if (((Process)objHashtableProcesos[sNomOpciFA]).HasExited)
                    {
                        ((Process)objHashtableProcesos[sNomOpciFA]).Start();
                    }
                }
            }
            #endregion

            #region Zonas
            else if (sNomOpcion.Equals(sNomOpciZO))
            {
                // Same development-mode switch for zones.
                if (VelvoRia.Config.Configuration.DevelopmentMode)
                {
                    Ficheros.getFormZonas().Show();
                }
                else
                {
                    if (!(objHashtableProcesos.ContainsKey(sNomOpciZO)))
                    {
                        objHashtableProcesos.Add(sNomOpciZO, Process.Start(getExecutionPath() + @"\UTEmZona.exe"));
                    }
                    else if (((Process)objHashtableProcesos[sNomOpciZO]).HasExited)
                    {
                        ((Process)objHashtableProcesos[sNomOpciZO]).Start();
                    }
                }
            }
            #endregion

            #region Grupos de venta
            else if (sNomOpcion.Equals(sNomOpciGR))
            {
                // Sales groups always open as a form, with no executable alternative.
                try
                {
                    Ficheros.getFormGrupoVendedores().Show();
                }
                catch (Exception)
                {
                    // If showing the form throws, the exception is swallowed: the form is fetched
                    // again and closed, and no error dialog appears.
                    Ficheros.getFormGrupoVendedores().Close();
                }
            }
            #endregion

            #region Vendedores
            else if (sNomOpcion.Equals(sNomOpciVE))
            {
                // Salespeople are always launched as an external program.
                if (!(objHashtableProcesos.ContainsKey(sNomOpciVE)))
                {
                    objHashtableProcesos.Add(sNomOpciVE, Process.Start(getExecutionPath() + @"\UTComAgen.exe"));
                }
                else if (((Process)objHashtableProcesos[sNomOpciVE]).HasExited)
                {
                    ((Process)objHashtableProcesos[sNomOpciVE]).Start();
                }
            }
            #endregion

            #region Promociones
            else if (sNomOpcion.Equals(sNomOpciPPA))
            {
                // The older promotions screen runs as an external program, while the other two
                // promotion options open forms.
                if (!(objHashtableProcesos.ContainsKey(sNomOpciPPA)))
                {
                    objHashtableProcesos.Add(sNomOpciPPA, Process.Start(getExecutionPath() + @"\MemPmPri.exe"));
                }
                else if (((Process)objHashtableProcesos[sNomOpciPPA]).HasExited)
                {
                    ((Process)objHashtableProcesos[sNomOpciPPA]).Start();
                }
            }
            else if (sNomOpcion.Equals(sNomOpciPP))
            {
                // The two promotion forms differ only in the flags passed to getFormPromocionesM:
                // false/false here and true/true for the administrator option below.
                Ficheros.getFormPromocionesM(false, false).Show();
            }
            else if (sNomOpcion.Equals(sNomOpciPM))
            {
                Ficheros.getFormPromocionesM(true, true).Show();
            }
            #endregion

            #region Productos
            else if (sNomOpcion.Equals(sNomOpciPRA))
            {
                if (!(objHashtableProcesos.ContainsKey(sNomOpciPR)))
                {
                    objHashtableProcesos.Add(sNomOpciPR, Process.Start(getExecutionPath() + @"\MEmPdPrV.exe"));
                }
                else if (((Process)objHashtableProcesos[sNomOpciPR]).HasExited)
                {
                    ((Process)objHashtableProcesos[sNomOpciPR]).Start();
                }
            }
            else if (sNomOpcion.Equals(sNomOpciPR))
            {
                // The product forms are opened with three flag combinations: (false, false) here,
                // (false, true) for the safe-mode option and (true, true) for the administrator
                // option.
                Ficheros.getFormProductos(false, false).Show();
            }
            else if (sNomOpcion.Equals(sNomOpciPMS))
            {
                Ficheros.getFormProductos(false, true).Show();
            }
            else if (sNomOpcion.Equals(sNomOpciPMA))
            {
                Ficheros.getFormProductos(true, true).Show();
            }
            else if (sNomOpcion.Equals(sNomOpciPD))
            {
                // Product duplication always opens its own form, without process tracking.
                Ficheros.getFormDuplicarProducto().Show();
            }
            #endregion

            #region Cambiar fechas entrega
            else if (sNomOpcion.Equals(sNomOpciCF))
            {
                // The delivery-date change runs as a tracked external program under key
                // sNomOpciCF.
                if (!(objHashtableProcesos.ContainsKey(sNomOpciCF)))
                {
                    objHashtableProcesos.Add(sNomOpciCF, Process.Start(getExecutionPath() + @"\UWEmFecEn.exe"));
                }
                else if (((Process)objHashtableProcesos[sNomOpciCF]).HasExited)
                {
                    ((Process)objHashtableProcesos[sNomOpciCF]).Start();
                }
            }
            #endregion

            #region Certificaciones Declaraciones Inquilinos
            else if (sNomOpcion.Equals(sNomOpciCD))
            {
                // The three certification options each follow the same tracked-launch pattern,
                // under their own keys and executables.
                if (!(objHashtableProcesos.ContainsKey(sNomOpciCD)))
                {
                    objHashtableProcesos.Add(sNomOpciCD, Process.Start(getExecutionPath() + @"\UWCerDecR.exe"));
                }
                else if (((Process)objHashtableProcesos[sNomOpciCD]).HasExited)
                {
                    ((Process)objHashtableProcesos[sNomOpciCD]).Start();
                }
            }
            #endregion

            #region Certificaciones Reutilizacion Compradores
            else if (sNomOpcion.Equals(sNomOpciCC))
            {
                if (!(objHashtableProcesos.ContainsKey(sNomOpciCC)))
                {
                    objHashtableProcesos.Add(sNomOpciCC, Process.Start(getExecutionPath() + @"\UWCerRCom.exe"));
                }
                else if (((Process)objHashtableProcesos[sNomOpciCC]).HasExited)
                {
                    ((Process)objHashtableProcesos[sNomOpciCC]).Start();
                }
            }
            #endregion

            #region Certificaciones Declaraciones Renta Provisional
            else if (sNomOpcion.Equals(sNomOpciCP))
            {
                if (!(objHashtableProcesos.ContainsKey(sNomOpciCP)))
                {
                    objHashtableProcesos.Add(sNomOpciCP, Process.Start(getExecutionPath() + @"\UWCDecRP.exe"));
                }
                else if (((Process)objHashtableProcesos[sNomOpciCP]).HasExited)
                {
                    ((Process)objHashtableProcesos[sNomOpciCP]).Start();
                }
            }
            #endregion

            #region Promociones por razones
            else if (sNomOpcion.Equals(sNomOpciPR2))
            {
                // Promotions by reasons is the last branch of the chain. A key matching none of
                // the twenty names leaves this method without launching anything.
                if (!(objHashtableProcesos.ContainsKey(sNomOpciPR2)))
                {
                    objHashtableProcesos.Add(sNomOpciPR2, Process.Start(getExecutionPath() + @"\UWPromRaz.exe"));
                }
                else if (((Process)objHashtableProcesos[sNomOpciPR2]).HasExited)
                {
                    ((Process)objHashtableProcesos[sNomOpciPR2]).Start();
                }
            }
            #endregion
        }
        #endregion
        #endregion
    }
}
