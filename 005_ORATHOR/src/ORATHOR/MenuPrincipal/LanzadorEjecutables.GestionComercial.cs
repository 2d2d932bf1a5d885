/*
 * Turns a selection in the main menu tree into an action for the commercial-management and
 * works-budget modules: either an external executable is launched or a form from the Comunicacion
 * layer is shown. Each public entry point records the selected node and its route in shared static
 * fields, reads the node's Key, and passes that key to every group dispatcher in turn. A
 * dispatcher acts only when the key equals one of its option strings, and otherwise returns
 * without effect. Launched programs are kept in the shared objHashtableProcesos table under their
 * option key, so a later click starts the program again only after it has exited. Any exception
 * thrown during dispatch is caught at the entry point and shown in a modal FormException dialog.
 */
using System;
using System.Diagnostics;
using Zalvovex.TiposDatos;
using System.Windows.Forms;
using Zalvovex.WinForms.Util;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
namespace ORATHOR.MenuPrincipal
{
    public partial class LanzadorEjecutables
    {
        /// <summary>
        /// Método que ejecutará las opciones del árbol dependiendo de la opción seleccionada.
        /// </summary>
        /// <param name="objUltraTreeNode">UltraTreeNode</param>
        public static void EjecutablesGestionComercial(UltraTreeNode objUltraTreeNode)
        {
            // The try covers the route lookup and every launch. If Process.Start cannot start a
            // file it throws, and that exception ends in the error dialog below instead of
            // reaching the caller.
            try
            {
                // The selected node goes into a shared static field before any dispatch runs, so
                // it is recorded even when a later step throws.
                objUltraTreeNodeOpcionSeleccionada = objUltraTreeNode;
                // The node's Key is the only value the dispatchers compare. string.Equals is
                // ordinal and case-sensitive, so the Key must match an OpcionesDelMenu constant or
                // one of the literal keys below exactly. A null Key makes the first Equals call
                // throw, and the catch turns that into the error dialog.
                string sNomOpcion = objUltraTreeNode.Key;
                // sCodPant is a shared static field, rebuilt for each selection from the module
                // name and the node. It is set before any dispatcher runs, so it already holds
                // this selection's value whenever one of them opens something.
                sCodPant = ObtenerRutaNodo(NombresDeLosModulos.ModuloGestionComercial, objUltraTreeNode);

                // Procesos Diarios
                EjecutarGesComProcDiarios(sNomOpcion);

                // Recibos
                EjecutarGesComRecibos(sNomOpcion);

                // Inventario
                EjecutarGesComInventario(sNomOpcion);

                // Ficheros
                EjecutarGesComFicheros(sNomOpcion);

                //Listados
                EjecutarGesComListados(sNomOpcion);

                //Gestioncantera
                EjecutarGesComGestionCantera(sNomOpcion);
            }
            catch (Exception ex)
            {
                // The dialog is modal, so the menu waits until the user closes it. The exception
                // is not rethrown, so the caller never learns that the selection failed.
                FormException frmEx = new FormException(ex);
                frmEx.ShowDialog();
            }
        }

        /// <summary>
        /// Daily-process options: three of the four launch an executable through the process table,
        /// and one shows the sales-invoicing form in-process. A key matching none of the four
        /// leaves this method without effect, which lets the other groups' options pass through.
        /// </summary>
        private static void EjecutarGesComProcDiarios(string sNomOpcion)
        {
            // Each option constant is read into a local. The same string then serves both to match
            // the key and as that option's entry in the process table.
            string sAlbVenta = OpcionesDelMenu.ModuloGestionComercial.ProcDiarios.AlbVenta;
            string sFactVenta = OpcionesDelMenu.ModuloGestionComercial.ProcDiarios.FactVenta;
            string sContabilizacion = OpcionesDelMenu.ModuloGestionComercial.ProcDiarios.Contabilizacion;
            string sConsFactVta = OpcionesDelMenu.ModuloGestionComercial.ProcDiarios.ConsFactVta;
            if (sNomOpcion.Equals(sAlbVenta))
            {
                // First selection: the table has no entry yet, so the executable is started and
                // its Process object is stored under the option key. ContainsKey guards the Add,
                // which would throw on a duplicate key.
                if (!objHashtableProcesos.ContainsKey(sAlbVenta))
                {
                    // getExecutionPath() is joined to a backslash and the file name, so for a
                    // directory D the program started is D\UTGAlbVenta.exe. If Process.Start
                    // throws, Add never runs, and the next selection simply tries to start the
                    // program again.
                    objHashtableProcesos.Add(sAlbVenta, Process.Start(getExecutionPath() + "\\UTGAlbVenta.exe"));
                    // Returning here keeps the HasExited check below off the process that was just
                    // started. Without it, a program that quit at once would be started a second
                    // time in the same click.
                    return;
                }
                // Later selections: the stored Process is started again only once it has exited.
                // While it is still running nothing happens, so from this menu only one instance
                // per option key runs at a time. The bool returned by Start is ignored.
                if (((Process)objHashtableProcesos[sAlbVenta]).HasExited)
                    ((Process)objHashtableProcesos[sAlbVenta]).Start();
            }
            else
                if (sNomOpcion.Equals(sFactVenta))
                {
                    // Invoicing opens a form inside this application with non-modal Show rather
                    // than launching an executable. It has no entry in the process table, so each
                    // selection calls the getter and Show again.
                    ORATHOR.Comunicacion.ModuloGestionComercial.ProcesosDiarios.getFormFacturacionDeVenta().Show();
                    return;
                }
                else
                    if (sNomOpcion.Equals(sContabilizacion))
                    {
                        // Accounting uses the same launch-or-restart pattern, keyed by its own
                        // option constant. That constant must differ from every other key in the
                        // shared table, or this branch would see another option's process as its
                        // own.
                        if (!objHashtableProcesos.ContainsKey(sContabilizacion))
                        {
                            objHashtableProcesos.Add(sContabilizacion, Process.Start(getExecutionPath() + "\\UWFacMen1.exe"));
                            return;
                        }
                        if (((Process)objHashtableProcesos[sContabilizacion]).HasExited)
                            ((Process)objHashtableProcesos[sContabilizacion]).Start();
                    }
                    else
                        if (sNomOpcion.Equals(sConsFactVta))
                        {
                            // The sales-invoice query program follows the same pattern. For
                            // example, a second click while it runs finds the key, sees HasExited
                            // false and does nothing.
                            if (!objHashtableProcesos.ContainsKey(sConsFactVta))
                            {
                                objHashtableProcesos.Add(sConsFactVta, Process.Start(getExecutionPath() + "\\UWLisVen.exe"));
                                return;
                            }
                            if (((Process)objHashtableProcesos[sConsFactVta]).HasExited)
                                ((Process)objHashtableProcesos[sConsFactVta]).Start();
                        }
        }

        /// <summary>
        /// Receipt options: printing and reprinting are two separate executables, each with its own
        /// entry in the process table. Printing can therefore run while reprinting is open.
        /// </summary>
        private static void EjecutarGesComRecibos(string sNomOpcion)
        {
            string sImpresion = OpcionesDelMenu.ModuloGestionComercial.Recibos.Impresion;
            string sReImpresion = OpcionesDelMenu.ModuloGestionComercial.Recibos.ReImpresion;
            if (sNomOpcion.Equals(sImpresion))
            {
                // The pattern is the same as in the daily processes: start and store on the first
                // click, return, and restart only after exit.
                if (!objHashtableProcesos.ContainsKey(sImpresion))
                {
                    objHashtableProcesos.Add(sImpresion, Process.Start(getExecutionPath() + "\\UWRecEmi.exe"));
                    return;
                }
                if (((Process)objHashtableProcesos[sImpresion]).HasExited)
                    ((Process)objHashtableProcesos[sImpresion]).Start();
            }
            else
                if (sNomOpcion.Equals(sReImpresion))
                {
                    // Reprinting is tracked independently of printing, so closing one has no
                    // effect on whether the other is restarted.
                    if (!objHashtableProcesos.ContainsKey(sReImpresion))
                    {
                        objHashtableProcesos.Add(sReImpresion, Process.Start(getExecutionPath() + "\\UWRecReimp.exe"));
                        return;
                    }
                    if (((Process)objHashtableProcesos[sReImpresion]).HasExited)
                        ((Process)objHashtableProcesos[sReImpresion]).Start();
                }
        }

        /// <summary>
        /// Inventory options: two executables launched and tracked under their option constants.
        /// Any other key falls through with no effect.
        /// </summary>
        private static void EjecutarGesComInventario(string sNomOpcion)
        {
            string sABCMInv = OpcionesDelMenu.ModuloGestionComercial.Inventario.ABCMInv;
            string sListInv = OpcionesDelMenu.ModuloGestionComercial.Inventario.ListInv;
            if (sNomOpcion.Equals(sABCMInv))
            {
                // The entry is keyed by the inventory constant. A key already used by another
                // group would make this branch reuse that group's Process.
                if (!objHashtableProcesos.ContainsKey(sABCMInv))
                {
                    objHashtableProcesos.Add(sABCMInv, Process.Start(getExecutionPath() + "\\UWGInv.exe"));
                    return;
                }
                if (((Process)objHashtableProcesos[sABCMInv]).HasExited)
                    ((Process)objHashtableProcesos[sABCMInv]).Start();
            }
            else
                if (sNomOpcion.Equals(sListInv))
                {
                    // The inventory listing follows the same launch-or-restart rule as the option
                    // above.
                    if (!objHashtableProcesos.ContainsKey(sListInv))
                    {
                        objHashtableProcesos.Add(sListInv, Process.Start(getExecutionPath() + "\\UWLImpin.exe"));
                        return;
                    }
                    if (((Process)objHashtableProcesos[sListInv]).HasExited)
                        ((Process)objHashtableProcesos[sListInv]).Start();
                }
        }

        /// <summary>
        /// Master-file options. The first seven branches match OpcionesDelMenu constants. The
        /// branches after Representantes match literal key strings, except the currencies branch,
        /// which matches a constant but stores its process under a literal. Literal keys must be
        /// spelled in the tree exactly as written here.
        /// </summary>
        private static void EjecutarGesComFicheros(string sNomOpcion)
        {
            string sFichArticulos = OpcionesDelMenu.ModuloGestionComercial.Ficheros.Articulos;
            string sFichArtProv = OpcionesDelMenu.ModuloGestionComercial.Ficheros.ArtProv;
            string sFichArtProvOb = OpcionesDelMenu.ModuloGestionComercial.Ficheros.ArtProvObra;
            string sFichFamilias = OpcionesDelMenu.ModuloGestionComercial.Ficheros.Familias;
            string sFichTarifas = OpcionesDelMenu.ModuloGestionComercial.Ficheros.Tarifas;
            string sFichDelega = OpcionesDelMenu.ModuloGestionComercial.Ficheros.Delegaciones;
            string sFichRepres = OpcionesDelMenu.ModuloGestionComercial.Ficheros.Representantes;
            // Each branch of the else-if chain is tested in order, and the first match wins. If
            // two constants held the same text, only the earlier branch would ever run.
            if (sNomOpcion.Equals(sFichArticulos))
            {
                if (!objHashtableProcesos.ContainsKey(sFichArticulos))
                {
                    // After this Add, the entry stays in the table for the rest of the run, and
                    // later clicks go through the HasExited check below.
                    objHashtableProcesos.Add(sFichArticulos, Process.Start(getExecutionPath() + "\\UTGArticulos.exe"));
                    return;
                }
                if (((Process)objHashtableProcesos[sFichArticulos]).HasExited)
                    ((Process)objHashtableProcesos[sFichArticulos]).Start();
            }
            else if (sNomOpcion.Equals(sFichArtProv))
            {
                if (!objHashtableProcesos.ContainsKey(sFichArtProv))
                {
                    // This program is the article-supplier file, tracked under its own constant.
                    objHashtableProcesos.Add(sFichArtProv, Process.Start(getExecutionPath() + "\\UTARTPR.exe"));
                    return;
                }
                if (((Process)objHashtableProcesos[sFichArtProv]).HasExited)
                    ((Process)objHashtableProcesos[sFichArtProv]).Start();

            }
            else
                if (sNomOpcion.Equals(sFichArtProvOb))
                {
                    if (!objHashtableProcesos.ContainsKey(sFichArtProvOb))
                    {
                        // The works-specific variant is a different executable with its own key.
                        // It can run alongside the general article-supplier program above.
                        objHashtableProcesos.Add(sFichArtProvOb, Process.Start(getExecutionPath() + "\\UTArtPrOb.exe"));
                        return;
                    }
                    if (((Process)objHashtableProcesos[sFichArtProvOb]).HasExited)
                        ((Process)objHashtableProcesos[sFichArtProvOb]).Start();
                }
                else
                    if (sNomOpcion.Equals(sFichFamilias))
                    {
                        if (!objHashtableProcesos.ContainsKey(sFichFamilias))
                        {
                            // Families follow the same launch-or-restart pattern as the other
                            // master files.
                            objHashtableProcesos.Add(sFichFamilias, Process.Start(getExecutionPath() + "\\UTGFamilias.exe"));
                            return;
                        }
                        if (((Process)objHashtableProcesos[sFichFamilias]).HasExited)
                            ((Process)objHashtableProcesos[sFichFamilias]).Start();
                    }
                    else
                        if (sNomOpcion.Equals(sFichTarifas))
                        {
                            if (!objHashtableProcesos.ContainsKey(sFichTarifas))
                            {
                                // Tariffs follow the same pattern. A running instance blocks a new
                                // launch for this key only.
                                objHashtableProcesos.Add(sFichTarifas, Process.Start(getExecutionPath() + "\\UTTarArt.exe"));
                                return;
                            }
                            if (((Process)objHashtableProcesos[sFichTarifas]).HasExited)
                                ((Process)objHashtableProcesos[sFichTarifas]).Start();
                        }
                        else
                            if (sNomOpcion.Equals(sFichDelega))
                            {
                                if (!objHashtableProcesos.ContainsKey(sFichDelega))
                                {
                                    // Delegations are keyed by their option constant.
                                    objHashtableProcesos.Add(sFichDelega, Process.Start(getExecutionPath() + "\\UTGDelegaciones.exe"));
                                    return;
                                }
                                if (((Process)objHashtableProcesos[sFichDelega]).HasExited)
                                    ((Process)objHashtableProcesos[sFichDelega]).Start();
                            }
                            else
                                if (sNomOpcion.Equals(sFichRepres))
                                {
                                    if (!objHashtableProcesos.ContainsKey(sFichRepres))
                                    {
                                        // Representatives are the last branch that uses a constant
                                        // for both the match and the table key.
                                        objHashtableProcesos.Add(sFichRepres, Process.Start(getExecutionPath() + "\\UTGRepresentantes.exe"));
                                        return;
                                    }
                                    if (((Process)objHashtableProcesos[sFichRepres]).HasExited)
                                        ((Process)objHashtableProcesos[sFichRepres]).Start();
                                }
                                else
                                    if (sNomOpcion.Equals("Actividades"))
                                    {
                                        if (!objHashtableProcesos.ContainsKey("Actividades"))
                                        {
                                            objHashtableProcesos.Add("Actividades", Process.Start(getExecutionPath() + "\\UTGActividades.exe"));
                                            return;
                                        }
                                        if (((Process)objHashtableProcesos["Actividades"]).HasExited)
                                            ((Process)objHashtableProcesos["Actividades"]).Start();
                                    }
                                    else
                                        if (sNomOpcion.Equals("Zonas"))
                                        {
                                            // "Zonas" serves as both the node key and the table
                                            // key. The listings group uses "LZonas", so the two
                                            // never share an entry.
                                            if (!objHashtableProcesos.ContainsKey("Zonas"))
                                            {
                                                objHashtableProcesos.Add("Zonas", Process.Start(getExecutionPath() + "\\UTEmZona.exe"));
                                                return;
                                            }
                                            if (((Process)objHashtableProcesos["Zonas"]).HasExited)
                                                ((Process)objHashtableProcesos["Zonas"]).Start();
                                        }
                                        else
                                            if (sNomOpcion.Equals(OpcionesDelMenu.ModuloGestionComercial.Ficheros.Monedas))
                                            {
                                                if (!objHashtableProcesos.ContainsKey("Monedas"))
                                                {
                                                    objHashtableProcesos.Add("Monedas", Process.Start(getExecutionPath() + "\\UTGMonedas.exe"));
                                                    return;
                                                }
                                                if (((Process)objHashtableProcesos["Monedas"]).HasExited)
                                                    ((Process)objHashtableProcesos["Monedas"]).Start();
                                            }
                                            else
                                                if (sNomOpcion.Equals("CentroCostos"))
                                                {
                                                    // The cost-centre entry is keyed by the literal
                                                    // "CentroCostos". Its report counterpart uses
                                                    // "LCentroCostos".
                                                    if (!objHashtableProcesos.ContainsKey("CentroCostos"))
                                                    {
                                                        objHashtableProcesos.Add("CentroCostos", Process.Start(getExecutionPath() + "\\UTGCCostos.exe"));
                                                        return;
                                                    }
                                                    if (((Process)objHashtableProcesos["CentroCostos"]).HasExited)
                                                        ((Process)objHashtableProcesos["CentroCostos"]).Start();
                                                }
                                                else
                                                    if (sNomOpcion.Equals("TablasDto"))
                                                    {
                                                        // The discount-table entry is keyed by the literal
                                                        // "TablasDto". As the last branch, it ends the
                                                        // chain, and unmatched keys leave the method without
                                                        // effect.
                                                        if (!objHashtableProcesos.ContainsKey("TablasDto"))
                                                        {
                                                            objHashtableProcesos.Add("TablasDto", Process.Start(getExecutionPath() + "\\UTGDescuentos.exe"));
                                                            return;
                                                        }
                                                        if (((Process)objHashtableProcesos["TablasDto"]).HasExited)
                                                            ((Process)objHashtableProcesos["TablasDto"]).Start();
                                                    }
        }

        /// <summary>
        /// Report options. Some match constants and some match literal keys prefixed with L. The
        /// prefix keeps them distinct from the same-named master-file keys in the shared table, for
        /// example "LZonas" versus "Zonas".
        /// </summary>
        private static void EjecutarGesComListados(string sNomOpcion)
        {
            string sLTarifas = OpcionesDelMenu.ModuloGestionComercial.ListadosGestionComercial.LTarifas;
            string sLArt = OpcionesDelMenu.ModuloGestionComercial.ListadosGestionComercial.LArticulos;
            string sLDelegaciones = OpcionesDelMenu.ModuloGestionComercial.ListadosGestionComercial.LDelegaciones;
            string sLRepresentantes = OpcionesDelMenu.ModuloGestionComercial.ListadosGestionComercial.LRepresentantes;
            string sLFacturasVenta = OpcionesDelMenu.ModuloGestionComercial.ListadosGestionComercial.LFacturasVenta;
            string sLMonedas = OpcionesDelMenu.ModuloGestionComercial.ListadosGestionComercial.LMonedas;
            string sLAlbaranesVtaPtes = OpcionesDelMenu.ModuloGestionComercial.ListadosGestionComercial.LAlbaranesVtaPtes;
            string sMovimientos = OpcionesDelMenu.ModuloGestionComercial.ListadosGestionComercial.MovimientosArticulos;
            // A report program runs as its own process. Choosing a report while its program is
            // still open does nothing rather than opening a second copy.
            if (sNomOpcion.Equals(sLTarifas))
            {
                if (!objHashtableProcesos.ContainsKey(sLTarifas))
                {
                    objHashtableProcesos.Add(sLTarifas, Process.Start(getExecutionPath() + "\\UWLTarifa.exe"));
                    return;
                }
                if (((Process)objHashtableProcesos[sLTarifas]).HasExited)
                    ((Process)objHashtableProcesos[sLTarifas]).Start();
            }
            else if (sNomOpcion.Equals(sLArt))
            {
                if (!objHashtableProcesos.ContainsKey(sLArt))
                {
                    // The articles report uses the same pattern under the sLArt constant.
                    objHashtableProcesos.Add(sLArt, Process.Start(getExecutionPath() + "\\UWLart.exe"));
                    return;
                }
                if (((Process)objHashtableProcesos[sLArt]).HasExited)
                    ((Process)objHashtableProcesos[sLArt]).Start();
            }
            else
                if (sNomOpcion.Equals(sLDelegaciones))
                {
                    if (!objHashtableProcesos.ContainsKey(sLDelegaciones))
                    {
                        // The delegations report is keyed by its own constant, separate from the
                        // delegations master file.
                        objHashtableProcesos.Add(sLDelegaciones, Process.Start(getExecutionPath() + "\\UWLDelega.exe"));
                        return;
                    }
                    if (((Process)objHashtableProcesos[sLDelegaciones]).HasExited)
                        ((Process)objHashtableProcesos[sLDelegaciones]).Start();
                }
                else
                    if (sNomOpcion.Equals(sLRepresentantes))
                    {
                        if (!objHashtableProcesos.ContainsKey(sLRepresentantes))
                        {
                            // The representatives report follows the same rule as the delegations
                            // report.
                            objHashtableProcesos.Add(sLRepresentantes, Process.Start(getExecutionPath() + "\\UWLRepres.exe"));
                            return;
                        }
                        if (((Process)objHashtableProcesos[sLRepresentantes]).HasExited)
                            ((Process)objHashtableProcesos[sLRepresentantes]).Start();
                    }
                    else
                        if (sNomOpcion.Equals("LActividades"))
                        {
                            if (!objHashtableProcesos.ContainsKey("LActividades"))
                            {
                                // The literal "LActividades" is both the tree key and the table
                                // key.
                                objHashtableProcesos.Add("LActividades", Process.Start(getExecutionPath() + "\\URLACTIVI.exe"));
                                return;
                            }
                            if (((Process)objHashtableProcesos["LActividades"]).HasExited)
                                ((Process)objHashtableProcesos["LActividades"]).Start();
                        }
                        else
                            if (sNomOpcion.Equals("LZonas"))
                            {
                                if (!objHashtableProcesos.ContainsKey("LZonas"))
                                {
                                    // The literal "LZonas" is tracked separately from the "Zonas"
                                    // master file, so both programs can be open together.
                                    objHashtableProcesos.Add("LZonas", Process.Start(getExecutionPath() + "\\URLZonas.exe"));
                                    return;
                                }
                                if (((Process)objHashtableProcesos["LZonas"]).HasExited)
                                    ((Process)objHashtableProcesos["LZonas"]).Start();
                            }
                            else
                                if (sNomOpcion.Equals(sLMonedas))
                                {
                                    if (!objHashtableProcesos.ContainsKey(sLMonedas))
                                    {
                                        // Unlike the currency master file, this branch uses the
                                        // sLMonedas constant for both the match and the table key.
                                        objHashtableProcesos.Add(sLMonedas, Process.Start(getExecutionPath() + "\\URLMONEDA.exe"));
                                        return;
                                    }
                                    if (((Process)objHashtableProcesos[sLMonedas]).HasExited)
                                        ((Process)objHashtableProcesos[sLMonedas]).Start();
                                }
                                else
                                    if (sNomOpcion.Equals("LCentroCostos"))
                                    {
                                        if (!objHashtableProcesos.ContainsKey("LCentroCostos"))
                                        {
                                            // The literal "LCentroCostos" serves as the node key
                                            // and the table key.
                                            objHashtableProcesos.Add("LCentroCostos", Process.Start(getExecutionPath() + "\\UWLCCOSTO.exe"));
                                            return;
                                        }
                                        if (((Process)objHashtableProcesos["LCentroCostos"]).HasExited)
                                            ((Process)objHashtableProcesos["LCentroCostos"]).Start();
                                    }
                                    else
                                        if (sNomOpcion.Equals("LTablasDto"))
                                        {
                                            if (!objHashtableProcesos.ContainsKey("LTablasDto"))
                                            {
                                                // The literal "LTablasDto" serves as the node key
                                                // and the table key.
                                                objHashtableProcesos.Add("LTablasDto", Process.Start(getExecutionPath() + "\\URLTDto.exe"));
                                                return;
                                            }
                                            if (((Process)objHashtableProcesos["LTablasDto"]).HasExited)
                                                ((Process)objHashtableProcesos["LTablasDto"]).Start();
                                        }
                                        else
                                            if (sNomOpcion.Equals(sLFacturasVenta))
                                            {
                                                if (!objHashtableProcesos.ContainsKey(sLFacturasVenta))
                                                {
                                                    // The sales-invoice report is keyed by its constant
                                                    // and launched like the other reports.
                                                    objHashtableProcesos.Add(sLFacturasVenta, Process.Start(getExecutionPath() + "\\UWLFacVen.exe"));
                                                    return;
                                                }
                                                if (((Process)objHashtableProcesos[sLFacturasVenta]).HasExited)
                                                    ((Process)objHashtableProcesos[sLFacturasVenta]).Start();
                                            }
                                            else
                                                if (sNomOpcion.Equals(sLAlbaranesVtaPtes))
                                                {
                                                    if (!objHashtableProcesos.ContainsKey(sLAlbaranesVtaPtes))
                                                    {
                                                        // The pending sales delivery-notes report is keyed
                                                        // by its constant.
                                                        objHashtableProcesos.Add(sLAlbaranesVtaPtes, Process.Start(getExecutionPath() + "\\UPLISALBP.exe"));
                                                        return;
                                                    }
                                                    if (((Process)objHashtableProcesos[sLAlbaranesVtaPtes]).HasExited)
                                                        ((Process)objHashtableProcesos[sLAlbaranesVtaPtes]).Start();
                                                }
                                                else
                                                    if (sNomOpcion.Equals(sMovimientos))
                                                    {
                                                        // Article movements opens a form from the
                                                        // cost-imputation communication class, not from the
                                                        // commercial module. It is shown non-modally without
                                                        // process tracking, and as the last branch it needs
                                                        // no return.
                                                        ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormMovimientosArticulos().Show();

                                                    }
        }

        /// <summary>
        /// Quarry-management options all show in-process forms obtained from getters. None is
        /// tracked in the process table, so every matching selection calls the getter and Show
        /// again.
        /// </summary>
        private static void EjecutarGesComGestionCantera(string sNomOpcion)
        {

            // The branches compare the key with the GestionCantera constants in order. An
            // unmatched key skips all three and leaves the method without effect.
            if (sNomOpcion.Equals(OpcionesDelMenu.ModuloGestionComercial.GestionCantera.EmisionAlbaranes))
            {
                ORATHOR.Comunicacion.ModuloGestionComercial.GestionCantera.getFormEmisionAlbaranes().Show();
                return;
            }
            else
                if (sNomOpcion.Equals(OpcionesDelMenu.ModuloGestionComercial.GestionCantera.Matriculas))
                {
                    // The vehicle-registration form is shown non-modally. The return only leaves
                    // this method, which is the last dispatcher called by the entry point.
                    ORATHOR.Comunicacion.ModuloGestionComercial.GestionCantera.getFormMatriculas().Show();
                    return;
                }
                else
                    if (sNomOpcion.Equals(OpcionesDelMenu.ModuloGestionComercial.GestionCantera.Conductores))
                    {
                        // The drivers form is the final branch. Its return has no further steps to
                        // skip.
                        ORATHOR.Comunicacion.ModuloGestionComercial.GestionCantera.getFormConductores().Show();
                        return;
                    }
        }

        /// <summary>
        /// Método que ejecutará las opciones de los arboles de Presupuestos de Obra y Mediciones e Imputaciones dependiendo de la opción seleccionada.
        /// </summary>
        /// <param name="objUltraTreeNode">UltraTreeNode</param>
        public static void EjecutablesPresuObra(UltraTreeNode objUltraTreeNode)
        {
            // This entry point follows the same pattern as the commercial one: record the node,
            // compute the route for the works-budget module, then dispatch. Failures are caught
            // and shown in the modal error dialog.
            try
            {
                // The same shared static field as in the commercial entry point is overwritten, so
                // it always holds the most recent selection from either module.
                objUltraTreeNodeOpcionSeleccionada = objUltraTreeNode;
                string sNomOpcion = objUltraTreeNode.Key;
                // The route is built with the budget module's name, so sCodPant reflects this
                // module for whatever the dispatchers open.
                sCodPant = ObtenerRutaNodo(NombresDeLosModulos.ModuloPresupuestosDeObra, objUltraTreeNode);
                // The three group methods run in sequence with no early exit. A key that appeared
                // in two groups would trigger both, so option keys must be unique across these
                // trees.
                EjecutablesPresuObraPO(sNomOpcion);
                EjecutablesPresuObraMI(sNomOpcion);
                EjecutablesPresuObraPlani(sNomOpcion);
            }
            catch (Exception ex)
            {
                // As in the commercial entry point, the exception is reported and swallowed here.
                FormException frmEx = new FormException(ex);
                frmEx.ShowDialog();
            }
        }
        /// <summary>
        /// Passes the same key to five budget-tree dispatchers in order. None returns a value, so
        /// nothing here can tell whether any of them matched.
        /// </summary>
        private static void EjecutablesPresuObraPO(string sNomOpcion)
        {
            EjecutarPOArbolMaestro(sNomOpcion);
            EjecutarPOPresupuestos(sNomOpcion);
            EjecutarPOMediciones(sNomOpcion);
            EjecutarPOSubcontratas(sNomOpcion);
            EjecutarPOPresupuestosNuevos(sNomOpcion);
        }
        /// <summary>
        /// Master-tree options: seven option constants, each mapped to one executable and launched
        /// through the shared process table. The table is shared with the commercial dispatchers,
        /// so these keys must not collide with theirs either.
        /// </summary>
        private static void EjecutarPOArbolMaestro(string sNomOpcion)
        {
            string sABCMBases = OpcionesDelMenu.ModuloPresupuestosObra.PresuObra.ArbolMaestro.ABCMBD;
            string sABCMUnitarios = OpcionesDelMenu.ModuloPresupuestosObra.PresuObra.ArbolMaestro.ABCMUnit;
            string sABCMAuxiliares = OpcionesDelMenu.ModuloPresupuestosObra.PresuObra.ArbolMaestro.ABCMAux;
            string sABCMDescomp = OpcionesDelMenu.ModuloPresupuestosObra.PresuObra.ArbolMaestro.ABCMDesc;
            string sCopiaBDArbMaes = OpcionesDelMenu.ModuloPresupuestosObra.PresuObra.ArbolMaestro.CopiaBDArbMaes;
            string sCopiaPartMaes = OpcionesDelMenu.ModuloPresupuestosObra.PresuObra.ArbolMaestro.CopiaPartMaes;
            string sCopiaDesc = OpcionesDelMenu.ModuloPresupuestosObra.PresuObra.ArbolMaestro.CopiaDesc;
            // The first matching branch wins. A key equal to none of the seven leaves this method
            // without effect, so the remaining budget dispatchers can handle it.
            if (sNomOpcion.Equals(sABCMBases))
            {
                if (!objHashtableProcesos.ContainsKey(sABCMBases))
                {
                    // The first click starts the program and stores it under the option constant.
                    // The return below prevents an immediate second start if the program quits at
                    // once.
                    objHashtableProcesos.Add(sABCMBases, Process.Start(getExecutionPath() + "\\UTBASESDATOS.exe"));
                    return;
                }
                if (((Process)objHashtableProcesos[sABCMBases]).HasExited)
                    ((Process)objHashtableProcesos[sABCMBases]).Start();
            }
            else
                if (sNomOpcion.Equals(sABCMUnitarios))
                {
                    if (!objHashtableProcesos.ContainsKey(sABCMUnitarios))
                    {
                        // The same launch-or-restart pattern applies under the sABCMUnitarios key.
                        objHashtableProcesos.Add(sABCMUnitarios, Process.Start(getExecutionPath() + "\\UTMAESUNITARIOS.exe"));
                        return;
                    }
                    if (((Process)objHashtableProcesos[sABCMUnitarios]).HasExited)
                        ((Process)objHashtableProcesos[sABCMUnitarios]).Start();
                }
                else
                    if (sNomOpcion.Equals(sABCMAuxiliares))
                    {
                        if (!objHashtableProcesos.ContainsKey(sABCMAuxiliares))
                        {
                            // The same launch-or-restart pattern applies under the sABCMAuxiliares
                            // key.
                            objHashtableProcesos.Add(sABCMAuxiliares, Process.Start(getExecutionPath() + "\\UTMAESAUXILIARES.exe"));
                            return;
                        }
                        if (((Process)objHashtableProcesos[sABCMAuxiliares]).HasExited)
                            ((Process)objHashtableProcesos[sABCMAuxiliares]).Start();
                    }
                    else
                        if (sNomOpcion.Equals(sABCMDescomp))
                        {
                            if (!objHashtableProcesos.ContainsKey(sABCMDescomp))
                            {
                                // The same launch-or-restart pattern applies under the
                                // sABCMDescomp key.
                                objHashtableProcesos.Add(sABCMDescomp, Process.Start(getExecutionPath() + "\\UTMAESDESCOM.exe"));
                                return;
                            }
                            if (((Process)objHashtableProcesos[sABCMDescomp]).HasExited)
                                ((Process)objHashtableProcesos[sABCMDescomp]).Start();
                        }
                        else
                            if (sNomOpcion.Equals(sCopiaBDArbMaes))
                            {
                                if (!objHashtableProcesos.ContainsKey(sCopiaBDArbMaes))
                                {
                                    // The copy options start separate executables from the ones
                                    // above. Each can therefore run while a maintenance program of
                                    // the same tree is open.
                                    objHashtableProcesos.Add(sCopiaBDArbMaes, Process.Start(getExecutionPath() + "\\UWCBDATOS.exe"));
                                    return;
                                }
                                if (((Process)objHashtableProcesos[sCopiaBDArbMaes]).HasExited)
                                    ((Process)objHashtableProcesos[sCopiaBDArbMaes]).Start();
                            }
                            else
                                if (sNomOpcion.Equals(sCopiaPartMaes))
                                {
                                    if (!objHashtableProcesos.ContainsKey(sCopiaPartMaes))
                                    {
                                        // The same pattern applies under the sCopiaPartMaes key.
                                        objHashtableProcesos.Add(sCopiaPartMaes, Process.Start(getExecutionPath() + "\\UWCMAESPAR.exe"));
                                        return;
                                    }
                                    if (((Process)objHashtableProcesos[sCopiaPartMaes]).HasExited)
                                        ((Process)objHashtableProcesos[sCopiaPartMaes]).Start();
                                }
                                else
                                    if (sNomOpcion.Equals(sCopiaDesc))
                                    {
                                        if (!objHashtableProcesos.ContainsKey(sCopiaDesc))
                                        {
                                            // The last branch of the chain: once this program has
                                            // exited, a click restarts the stored Process, and
                                            // while it runs a click does nothing.
                                            objHashtableProcesos.Add(sCopiaDesc, Process.Start(getExecutionPath() + "\\UWCDBDBD.exe"));
                                            return;
                                        }
                                        if (((Process)objHashtableProcesos[sCopiaDesc]).HasExited)
                                            ((Process)objHashtableProcesos[sCopiaDesc]).Start();
                                    }
        }
    }
}
