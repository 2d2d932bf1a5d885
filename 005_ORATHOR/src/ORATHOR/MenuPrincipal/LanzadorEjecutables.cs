/*
 * Turns a selection in the main menu tree into an open screen, either a form inside this process
 * or a separate executable. The two public entry points record the chosen node and build the
 * screen path string in sCodPant, then pass the node key to dispatch methods that compare it with
 * menu option constants. In development mode most options open a form, shown on its own or added
 * to the main window as an MDI child. Otherwise they start an executable from the execution path
 * and keep its Process in a table keyed by the option, so a later selection reuses it. Errors
 * raised while dispatching are shown in FormException, and cerrarProcesosEnEjecucion stops any of
 * those executables still running.
 */
using System;
using System.Collections;
using System.Diagnostics;

using Infragistics.Win.UltraWinTree;
using GarlaVan;
using VelvoRia.WinForms.Seguridad.Ficheros.Grupos;
using VelvoRia.WinForms.Util;
using Zalvovex.TiposDatos;
using Zalvovex.WinForms.Util;

using ORATHOR.Comunicacion;
using Config = VelvoRia.Config;

namespace ORATHOR.MenuPrincipal 
{
    public partial class LanzadorEjecutables
    {
        /// <summary>
        /// Last tree node passed to either entry point; it is overwritten on every selection, so it
        /// always reflects the most recent click.
        /// </summary>
        private static UltraTreeNode objUltraTreeNodeOpcionSeleccionada;
        /// <summary>
        /// Screen path built by ObtenerRutaNodo for the latest selection and passed to several
        /// forms as their screen code. Because it is static and shared, each entry point must set
        /// it before dispatching, or a form would receive the path of the previous selection.
        /// </summary>
        private static string sCodPant;

        /// <summary>
        /// Kills every tracked executable that is still running. Entries stay in the process table,
        /// so a later selection of the same option finds HasExited true and restarts the same
        /// Process object through Start().
        /// </summary>
        public static void cerrarProcesosEnEjecucion()
        {
            foreach (Process p in objHashtableProcesos.Values)
            {
                // Processes that already exited are skipped, so Kill is only called on live ones.
                if (!p.HasExited)
                {
                    p.Kill();
                }
            }
        }

        /// <summary>
        /// Builds the screen code for a node. When the node has no Tag, the code is the module name
        /// followed by each node text from the root down, each followed by '@', plus one extra '@'.
        /// When the node has a Tag, the Tag text plus "@@" is returned and the module is ignored.
        /// Changing the parameter while walking up the tree does not affect the caller's node
        /// reference.
        /// </summary>
        private static String ObtenerRutaNodo(String sModulo, UltraTreeNode objUltraTreeNode)
        {
            System.Collections.Stack stack = null;
            String Cadena="";
            // Example without Tag, module "M", tree Raiz > Ficheros > Usuarios: pushes give the
            // stack Usuarios, Ficheros, Raiz; the result is "M@Raiz@Ficheros@Usuarios@@". With Tag
            // "X" the result is "X@@".
            if (objUltraTreeNode.Tag == null)
            {
                stack = new Stack();
                // Texts are trimmed, so padding in node captions does not end up in the code.
                stack.Push(objUltraTreeNode.Text.Trim());
                // Climbs until the root, pushing each ancestor, so the topmost node ends up at the
                // top of the stack.
                while (objUltraTreeNode.Parent != null)
                {
                    objUltraTreeNode = objUltraTreeNode.Parent;
                    stack.Push(objUltraTreeNode.Text.Trim());
                }
                // Stack.ToArray returns items in pop order, so the array runs from root to the
                // selected node. This gives the top-down order without reversing anything.
                object[] aArrayOpcionesMenu = stack.ToArray();
                foreach (String Elemento in aArrayOpcionesMenu)
                    Cadena = Cadena + Elemento + '@';

                // The path already ends in '@'; appending another marks the end with "@@",
                // matching the suffix used in the Tag branch.
                return sModulo + "@" + Cadena + "@";
            }
            else
                return System.Convert.ToString(objUltraTreeNode.Tag + "@@");
        }


        /// <summary>
        /// Entry point for the security module menu. It stores the node, builds sCodPant with the
        /// security module name and dispatches on the node Key. Unknown keys open nothing.
        /// </summary>
        public static void EjecutablesModSeg(UltraTreeNode objUltraTreeNode)
        {
            
            try
            {
                objUltraTreeNodeOpcionSeleccionada = objUltraTreeNode;
                string sOpcion = objUltraTreeNode.Key;
                // Must run before the dispatch call, because the "Pruebas" option reads sCodPant.
                LanzadorEjecutables.sCodPant = ObtenerRutaNodo(NombresDeLosModulos.ModuloSeguridad, objUltraTreeNode);
                EjecutarModSegFicheros(sOpcion);

            }
            catch (Exception ex)
            {
                // Any exception from path building or from opening a screen is shown modally here.
                // Execution then continues, so the caller never sees the exception.
                FormException frmError = new FormException(ex);
                frmError.ShowDialog();
            }
        }


        /// <summary>
        /// Compares the key in order against the security options and opens at most one screen.
        /// Keys that match nothing, and the development-only keys outside development mode, do
        /// nothing.
        /// </summary>
        private static void EjecutarModSegFicheros(String sNomOpcion)
        {
          
            if (sNomOpcion.Equals(OpcionesDelMenu.ModuloSeguridad.Ficheros.Usuarios))
            {
                // Show opens the form modeless and outside the MDI container, unlike the options
                // below that go through addFormMDI.
                Comunicacion.ModuloSeguridad.getFormUsuarios().Show(); 
            }
            else if (sNomOpcion.Equals(OpcionesDelMenu.ModuloSeguridad.Ficheros.EcharUsuarios))
            {
                Comunicacion.ModuloSeguridad.getFormEcharUsuario().Show();
            }
            else if (sNomOpcion.Equals("Configuracion"))
            {
                // A new form instance is created on each selection and added to the main window as
                // an MDI child.
                FormEncryptConfig frm = new FormEncryptConfig();
                Comunicacion.MenuPrincipal.getFormMenuPrincipal().addFormMDI(frm);
            }
            else if (sNomOpcion.Equals("Pruebas"))
            {
                
                // Only opens in development mode; in any other mode this option does nothing. The
                // form receives the current screen code and the logged user's group.
                if (Config.Configuration.DevelopmentMode)
                Comunicacion.ModuloPromotora.Ficheros.getPruebaFormProductos(sCodPant, VelvoRia.LogicaNegocio.DatosUser.Grupo,false,false).Show();
            }
            else if (sNomOpcion.Equals("Grupos2"))
            {
                // Same rule as "Pruebas": outside development mode the selection is ignored.
                if (VelvoRia.Config.Configuration.DevelopmentMode)
                {
                    VelvoRia.WinForms.Seguridad.Ficheros.Grupos.RolesInitialForm frm = new RolesInitialForm();
                    Comunicacion.MenuPrincipal.getFormMenuPrincipal().addFormMDI(frm);
                }
            }
        }


        /// <summary>
        /// Entry point for the common module menu. sGrupo is passed on to the file forms that need
        /// the user's group.
        /// </summary>
        public static void EjecutablesModComunes(UltraTreeNode objUltraTreeNode, String sGrupo)
        {
            
            try
            {
                objUltraTreeNodeOpcionSeleccionada = objUltraTreeNode;
                string sOpcion = objUltraTreeNode.Key;
                LanzadorEjecutables.sCodPant = ObtenerRutaNodo(NombresDeLosModulos.ModuloComunes, objUltraTreeNode);
                // All three dispatchers run on the same key in this order. Each ignores keys that
                // are not its own, so normally only one acts. An exception in an earlier one skips
                // the later ones and goes straight to the catch.
                EjecutarModComConfiguraciones(sOpcion);
                EjecutarModComFicheros(sOpcion,sGrupo);
                EjecutarModComListados(sOpcion);
            }
            catch (Exception ex)
            {
                FormException frmError = new FormException(ex);
                frmError.ShowDialog();
            }
        }

        
        /// <summary>
        /// Unlike the other dispatchers, these are two independent ifs rather than an else-if
        /// chain. Each is checked even after the first matched.
        /// </summary>
        public static void EjecutarModComConfiguraciones(String sNomOpcion)
        {
            if (sNomOpcion.Equals(OpcionesDelMenu.ModuloComunes.Configuraciones.PlantillasWord))
            {
                Comunicacion.ModuloComunes.getFormPlantillasWord().Show();
            }
            if (sNomOpcion.Equals(OpcionesDelMenu.ModuloComunes.Configuraciones.SeparadorDecimales))
            {
                Comunicacion.ModuloComunes.getFormSeparadorDecimales().Show();
            }
        }

        /// <summary>
        /// Else-if chain over the common file options; at most one branch runs. Most branches
        /// follow one pattern: in development mode open a form in this process, otherwise launch an
        /// external executable tracked in the process table. A few branches use only one of the two
        /// paths regardless of the mode.
        /// </summary>
        private static void EjecutarModComFicheros(String sNomOpcion, String sGrupo)
        {
           

            // Provinces: a new MDI form in development mode, otherwise the external executable.
            if (sNomOpcion.Equals(OpcionesDelMenu.ModuloComunes.Ficheros.Provincias))
            {
                // The DevelopmentMode setting is read on every selection, so which path is taken
                // depends on the configuration at the moment of the click.
                if (Config.Configuration.DevelopmentMode)
                {
                    VelvoRia.WinForms.Comunes.Ficheros.Provincias.ProvinciasInitialForm frm = new VelvoRia.WinForms.Comunes.Ficheros.Provincias.ProvinciasInitialForm();
                    Comunicacion.MenuPrincipal.getFormMenuPrincipal().addFormMDI(frm);
                }
                else
                {
                    // One tracked process per option. The first selection checks the file, starts
                    // it and stores the Process under the option key. Later selections restart it
                    // only if it has exited. While it is still running nothing happens, and its
                    // window is not brought forward.
                    if (objHashtableProcesos.ContainsKey(OpcionesDelMenu.ModuloComunes.Ficheros.Provincias) == false)
                    {
                        // Checked before starting so that a missing executable raises
                        // BrariTorException with the file name. The caller catches it and
                        // shows it in FormException.
                        if (System.IO.File.Exists(getExecutionPath() + "\\UTProvNU.exe"))
                            objHashtableProcesos.Add(OpcionesDelMenu.ModuloComunes.Ficheros.Provincias, Process.Start(getExecutionPath()+ "\\UTProvNU.exe"));
                        else
                            throw new BrariTorException((int)Errores.FicheroNoExiste, "UTProvNU.exe");
                    }
                    else if (((Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Ficheros.Provincias]).HasExited == true)
                        ((Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Ficheros.Provincias]).Start();
                }
            }
            else if (sNomOpcion.Equals(OpcionesDelMenu.ModuloComunes.Ficheros.Paises))
            {
                // Countries: same pattern as provinces, with the bound form opened as an MDI child
                // in development mode.
                if (Config.Configuration.DevelopmentMode)
                {
                    ModuloComunes.Ficheros.Paises.PaisesBoundForm frm = new ModuloComunes.Ficheros.Paises.PaisesBoundForm();
                    Comunicacion.MenuPrincipal.getFormMenuPrincipal().addFormMDI(frm);
                }
                else
                {
                    // Not yet tracked: the executable is looked up in the execution path. If it
                    // exists, it is started and stored; otherwise the missing-file exception is
                    // thrown, as for provinces.
                    if (objHashtableProcesos.ContainsKey(OpcionesDelMenu.ModuloComunes.Ficheros.Paises) == false)
                    {
                        if (System.IO.File.Exists(getExecutionPath() + "\\nPais.exe"))
                            objHashtableProcesos.Add(OpcionesDelMenu.ModuloComunes.Ficheros.Paises, Process.Start(getExecutionPath() + "\\nPais.exe"));
                        else
                            throw new BrariTorException((int)Errores.FicheroNoExiste, "nPais.exe");
                    }
                    else if (((Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Ficheros.Paises]).HasExited == true)
                        ((Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Ficheros.Paises]).Start(); 
                }

            }
            else if (sNomOpcion.Equals(OpcionesDelMenu.ModuloComunes.Ficheros.CPostales))
            {
                // Postal codes: the development form is shown modeless, not as an MDI child, and
                // receives the screen code and group.
                if (Config.Configuration.DevelopmentMode)
                    Comunicacion.ModuloComunes.getFormCodigoPostales(sCodPant, sGrupo).Show();
                else
                {
                    // Outside development mode the postal code executable is launched or restarted
                    // with the same rules as above.
                    if (objHashtableProcesos.ContainsKey(OpcionesDelMenu.ModuloComunes.Ficheros.CPostales) == false)
                    {
                        if (System.IO.File.Exists(getExecutionPath() + "\\UTCPosNU.exe"))
                            objHashtableProcesos.Add(OpcionesDelMenu.ModuloComunes.Ficheros.CPostales, Process.Start(getExecutionPath() + "\\UTCPosNU.exe"));
                        else
                            throw new BrariTorException((int)Errores.FicheroNoExiste, "UTCPosNU.exe");
                    }
                    else if (((Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Ficheros.CPostales]).HasExited == true)
                        ((Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Ficheros.CPostales]).Start();
                }
            }
            else if (sNomOpcion.Equals(OpcionesDelMenu.ModuloComunes.Ficheros.Delegaciones))
            {
                // Delegations: the form obtained with the screen code and group is added as an MDI
                // child.
                if (Config.Configuration.DevelopmentMode)
                {
                    System.Windows.Forms.Form frm = Comunicacion.ModuloComunes.getFormDelegaciones(sCodPant, sGrupo);
                    Comunicacion.MenuPrincipal.getFormMenuPrincipal().addFormMDI(frm);
                }
                else
                {
                    // Delegations executable: one tracked instance, restarted only after it has
                    // exited.
                    if (objHashtableProcesos.ContainsKey(OpcionesDelMenu.ModuloComunes.Ficheros.Delegaciones) == false)
                    {
                        if (System.IO.File.Exists(getExecutionPath() + "\\UTGDelegaciones.exe"))
                            objHashtableProcesos.Add(OpcionesDelMenu.ModuloComunes.Ficheros.Delegaciones, Process.Start(getExecutionPath() + "\\UTGDelegaciones.exe"));
                        else
                            throw new BrariTorException((int)Errores.FicheroNoExiste, "UTGDelegaciones.exe");
                    }
                    else if (((Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Ficheros.Delegaciones]).HasExited == true)
                        ((Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Ficheros.Delegaciones]).Start();
                }
            }
            else if (sNomOpcion.Equals(OpcionesDelMenu.ModuloComunes.Ficheros.AgenciasBancarias))
            {
                // Bank agencies have no mode check: the form is always shown in this process, with
                // the screen code and group.
                Comunicacion.ModuloComunes.getFormAgenciasBancarias(sCodPant, sGrupo).Show();
            }
            else if (sNomOpcion.Equals(OpcionesDelMenu.ModuloComunes.Ficheros.TiposIVA))
            {
                // VAT types: a bound MDI form in development mode, otherwise the external
                // executable.
                if (Config.Configuration.DevelopmentMode)
                {
                    ORATHOR.ModuloComunes.Ficheros.TiposDeIva.TipoDeIvaBoundForm frm = new ORATHOR.ModuloComunes.Ficheros.TiposDeIva.TipoDeIvaBoundForm();
                    Comunicacion.MenuPrincipal.getFormMenuPrincipal().addFormMDI(frm);
                }
                else
                {
                    // VAT executable tracked under the VAT types option key.
                    if (objHashtableProcesos.ContainsKey(OpcionesDelMenu.ModuloComunes.Ficheros.TiposIVA) == false)
                    {
                        if (System.IO.File.Exists(getExecutionPath() + "\\UTIvasNU.exe"))
                            objHashtableProcesos.Add(OpcionesDelMenu.ModuloComunes.Ficheros.TiposIVA, Process.Start(getExecutionPath() + "\\UTIvasNU.exe"));
                        else
                            throw new BrariTorException((int)Errores.FicheroNoExiste, "UTIvasNU.exe");
                    }
                    else if (((Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Ficheros.TiposIVA]).HasExited == true)
                        ((Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Ficheros.TiposIVA]).Start(); 
                }
            }
            else if (sNomOpcion.Equals(OpcionesDelMenu.ModuloComunes.Ficheros.Domiciliaciones.Domiciliaciones_))
            {
                // Direct debits: an MDI form in development mode, otherwise the external
                // executable.
                if (Config.Configuration.DevelopmentMode)
                {
                    VelvoRia.WinForms.Comunes.Ficheros.Domiciliaciones.DomiciliacionInitialForm frm = new VelvoRia.WinForms.Comunes.Ficheros.Domiciliaciones.DomiciliacionInitialForm();
                    Comunicacion.MenuPrincipal.getFormMenuPrincipal().addFormMDI(frm);
                }
                else
                {
                    // The key is the direct debits option constant, shared with no other branch,
                    // so this entry tracks only this executable.
                    if (objHashtableProcesos.ContainsKey(OpcionesDelMenu.ModuloComunes.Ficheros.Domiciliaciones.Domiciliaciones_) == false)
                    {
                        if (System.IO.File.Exists(getExecutionPath() + "\\UTDomiciliaciones.exe"))
                            objHashtableProcesos.Add(OpcionesDelMenu.ModuloComunes.Ficheros.Domiciliaciones.Domiciliaciones_, Process.Start(getExecutionPath() + "\\UTDomiciliaciones.exe"));
                        else
                            throw new BrariTorException((int)Errores.FicheroNoExiste, "UTDomiciliaciones.exe");
                    }
                    else if (((Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Ficheros.Domiciliaciones.Domiciliaciones_]).HasExited == true)
                        ((Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Ficheros.Domiciliaciones.Domiciliaciones_]).Start(); 
                }
            }
            else if (sNomOpcion.Equals(OpcionesDelMenu.ModuloComunes.Ficheros.Domiciliaciones.RangosDocumentos))
            {
                // Document ranges have no mode check and always open as a modeless form.
                Comunicacion.ModuloComunes.getFormRangosDocumentos().Show();
            }
            else if (sNomOpcion.Equals(OpcionesDelMenu.ModuloComunes.Ficheros.TablaTimbres))
            {
                // Stamp table: a bound MDI form in development mode, otherwise the external
                // executable.
                if (Config.Configuration.DevelopmentMode)
                {
                    ORATHOR.ModuloComunes.Ficheros.Timbres.TimbresBoundForm frm = new ORATHOR.ModuloComunes.Ficheros.Timbres.TimbresBoundForm();
                    Comunicacion.MenuPrincipal.getFormMenuPrincipal().addFormMDI(frm);
                }
                else
                {
                    // Stamp table executable: started once, restarted only after it has exited.
                    if (objHashtableProcesos.ContainsKey(OpcionesDelMenu.ModuloComunes.Ficheros.TablaTimbres) == false)
                    {
                        if (System.IO.File.Exists(getExecutionPath() + "\\UTReMTimbres.exe"))
                            objHashtableProcesos.Add(OpcionesDelMenu.ModuloComunes.Ficheros.TablaTimbres, Process.Start(getExecutionPath() + "\\UTReMTimbres.exe"));
                        else
                            throw new BrariTorException((int)Errores.FicheroNoExiste, "UTReMTimbres.exe");
                    }
                    else if (((Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Ficheros.TablaTimbres]).HasExited == true)
                        ((Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Ficheros.TablaTimbres]).Start(); 
                }
            }
            else if (sNomOpcion.Equals(OpcionesDelMenu.ModuloComunes.Ficheros.FormasPago))
            {
                // Payment methods: an MDI form in development mode, otherwise the external
                // executable.
                if (Config.Configuration.DevelopmentMode)
                {
                    VelvoRia.WinForms.Comunes.Ficheros.FormaDePago.FormaDePagoInitialForm frm = new VelvoRia.WinForms.Comunes.Ficheros.FormaDePago.FormaDePagoInitialForm();
                    Comunicacion.MenuPrincipal.getFormMenuPrincipal().addFormMDI(frm);
                }
                else
                {
                    // Payment methods executable tracked under its option key.
                    if (objHashtableProcesos.ContainsKey(OpcionesDelMenu.ModuloComunes.Ficheros.FormasPago) == false)
                    {
                        if (System.IO.File.Exists(getExecutionPath() + "\\UTFPago.exe"))
                            objHashtableProcesos.Add(OpcionesDelMenu.ModuloComunes.Ficheros.FormasPago, Process.Start(getExecutionPath() + "\\UTFPago.exe"));
                        else
                            throw new BrariTorException((int)Errores.FicheroNoExiste, "UTFPago.exe");
                    }
                    else if (((Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Ficheros.FormasPago]).HasExited == true)
                        ((Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Ficheros.FormasPago]).Start(); 
                }
            }
            else if (sNomOpcion.Equals(OpcionesDelMenu.ModuloComunes.Ficheros.ModelosImpresion))
            {
                // Print models have no development form: the executable is always used, in every
                // mode.
                if (objHashtableProcesos.ContainsKey(OpcionesDelMenu.ModuloComunes.Ficheros.ModelosImpresion) == false)
                {
                    if (System.IO.File.Exists(getExecutionPath() + "\\UTModImpPB.exe"))
                        objHashtableProcesos.Add(OpcionesDelMenu.ModuloComunes.Ficheros.ModelosImpresion, Process.Start(getExecutionPath() + "\\UTModImpPB.exe"));
                    else
                        throw new BrariTorException((int)Errores.FicheroNoExiste, "UTModImpPB.exe");
                }
                else if (((Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Ficheros.ModelosImpresion]).HasExited == true)
                    ((Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Ficheros.ModelosImpresion]).Start(); 
            }
            else if (sNomOpcion.Equals(OpcionesDelMenu.ModuloComunes.Ficheros.ZonasTributarias))
            {
                // Tax zones: the development form is shown modeless instead of as an MDI child.
                if (Config.Configuration.DevelopmentMode)
                    Comunicacion.ModuloComunes.getZonasTributariasBoundForm().Show();
                else
                {
                    // Tax zones executable: the same start, check and restart rules.
                    if (objHashtableProcesos.ContainsKey(OpcionesDelMenu.ModuloComunes.Ficheros.ZonasTributarias) == false)
                    {
                        if (System.IO.File.Exists(getExecutionPath() + "\\UTZonTri.exe"))
                            objHashtableProcesos.Add(OpcionesDelMenu.ModuloComunes.Ficheros.ZonasTributarias, Process.Start(getExecutionPath() + "\\UTZonTri.exe"));
                        else
                            throw new BrariTorException((int)Errores.FicheroNoExiste, "UTZonTri.exe");
                    }
                    else if (((Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Ficheros.ZonasTributarias]).HasExited == true)
                        ((Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Ficheros.ZonasTributarias]).Start();
                }
            }
            else if (sNomOpcion.Equals(OpcionesDelMenu.ModuloComunes.Ficheros.Retenciones))
            {
                // Withholdings: a modeless form in development mode, otherwise the external
                // executable.
                if (Config.Configuration.DevelopmentMode)
                    Comunicacion.ModuloComunes.getFormRetenciones().Show();
                else
                {
                    // Withholdings executable tracked under its option key.
                    if (objHashtableProcesos.ContainsKey(OpcionesDelMenu.ModuloComunes.Ficheros.Retenciones) == false)
                    {
                        if (System.IO.File.Exists(getExecutionPath() + "\\UTRetenciones.exe"))
                            objHashtableProcesos.Add(OpcionesDelMenu.ModuloComunes.Ficheros.Retenciones, Process.Start(getExecutionPath() + "\\UTRetenciones.exe"));
                        else
                            throw new BrariTorException((int)Errores.FicheroNoExiste, "UTRetenciones.exe");
                    }
                    else if (((Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Ficheros.Retenciones]).HasExited == true)
                        ((Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Ficheros.Retenciones]).Start(); 
                }
            }
            else if (sNomOpcion.Equals(OpcionesDelMenu.ModuloComunes.Ficheros.TablaIPC))
            {
                // CPI table: a modeless form in development mode, otherwise the external
                // executable.
                if (Config.Configuration.DevelopmentMode)
                    Comunicacion.ModuloComunes.getFormTablaIPC().Show();
                else
                {
                    // CPI executable: missing file throws, and an exited process is restarted.
                    if (objHashtableProcesos.ContainsKey(OpcionesDelMenu.ModuloComunes.Ficheros.TablaIPC) == false)
                    {
                        if (System.IO.File.Exists(getExecutionPath() + "\\UTIPC.exe"))
                            objHashtableProcesos.Add(OpcionesDelMenu.ModuloComunes.Ficheros.TablaIPC, Process.Start(getExecutionPath() + "\\UTIPC.exe"));
                        else
                            throw new BrariTorException((int)Errores.FicheroNoExiste, "UTIPC.exe");
                    }
                    else if (((Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Ficheros.TablaIPC]).HasExited == true)
                        ((Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Ficheros.TablaIPC]).Start();
                }
            }
            else if (sNomOpcion.Equals(OpcionesDelMenu.ModuloComunes.Ficheros.TablasCambioDeIBIComunidad.ACM))
            {
                // IBI change tables for the community: a modeless form in development mode,
                // otherwise the external executable.
                if (Config.Configuration.DevelopmentMode)
                    Comunicacion.ModuloComunes.getFormAltaConsultaModificacion().Show();
                else
                {
                    // Tracked under the ACM option key of the IBI change tables.
                    if (objHashtableProcesos.ContainsKey(OpcionesDelMenu.ModuloComunes.Ficheros.TablasCambioDeIBIComunidad.ACM) == false)
                    {
                        if (System.IO.File.Exists(getExecutionPath() + "\\UWIBIS.exe"))
                            objHashtableProcesos.Add(OpcionesDelMenu.ModuloComunes.Ficheros.TablasCambioDeIBIComunidad.ACM, Process.Start(getExecutionPath() + "\\UWIBIS.exe"));
                        else
                            throw new BrariTorException((int)Errores.FicheroNoExiste, "UWIBIS.exe");
                    }
                    else if (((Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Ficheros.TablasCambioDeIBIComunidad.ACM]).HasExited == true)
                        ((Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Ficheros.TablasCambioDeIBIComunidad.ACM]).Start();
                }
            }
            else if (sNomOpcion.Equals(OpcionesDelMenu.ModuloComunes.Ficheros.ACMSubvencionesAlquileres))
            {
                // Rental subsidies: the development form receives the screen code and group and is
                // shown modeless.
                if (Config.Configuration.DevelopmentMode)
                    Comunicacion.ModuloComunes.getFormACMSubvencionesAlquileres(sCodPant, sGrupo).Show();
                else
                {
                    // Rental subsidies executable: the same tracking and restart rules.
                    if (objHashtableProcesos.ContainsKey(OpcionesDelMenu.ModuloComunes.Ficheros.ACMSubvencionesAlquileres) == false)
                    {
                        if (System.IO.File.Exists(getExecutionPath() + "\\UWAlqSub.exe"))
                            objHashtableProcesos.Add(OpcionesDelMenu.ModuloComunes.Ficheros.ACMSubvencionesAlquileres, Process.Start(getExecutionPath() + "\\UWAlqSub.exe"));
                        else
                            throw new BrariTorException((int)Errores.FicheroNoExiste, "UWAlqSub.exe");
                    }
                    else if (((Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Ficheros.ACMSubvencionesAlquileres]).HasExited == true)
                        ((Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Ficheros.ACMSubvencionesAlquileres]).Start();
                }
            }
            else if (sNomOpcion.Equals(OpcionesDelMenu.ModuloComunes.Ficheros.HistoricoDeIntereses))
            {
                // Interest history has no development form: the executable is always launched or
                // restarted, in every mode.
                if (objHashtableProcesos.ContainsKey(OpcionesDelMenu.ModuloComunes.Ficheros.HistoricoDeIntereses) == false)
                {
                    if (System.IO.File.Exists(getExecutionPath() + "\\UWIntMora.exe"))
                        objHashtableProcesos.Add(OpcionesDelMenu.ModuloComunes.Ficheros.HistoricoDeIntereses, Process.Start(getExecutionPath() + "\\UWIntMora.exe"));
                    else
                        throw new BrariTorException((int)Errores.FicheroNoExiste, "UWIntMora.exe");
                }
                else if (((Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Ficheros.HistoricoDeIntereses]).HasExited == true)
                    ((Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Ficheros.HistoricoDeIntereses]).Start(); 
            }
        }
    }
}
