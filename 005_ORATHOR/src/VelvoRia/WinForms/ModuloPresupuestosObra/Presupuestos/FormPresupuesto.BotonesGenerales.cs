/*
 * Carries out the budget form's general toolbar actions, its drag-and-drop copying between grids
 * and its function-key shortcuts. Each action works on the sub-screen returned by getSubpantalla
 * and on the core object returned by getCore. Most actions branch on the sub-screen's
 * ModoPantalla: budget mode uses a work (Obra) code and a budget code, and price-master mode uses
 * a price database code. Copying happens in two stages: copiarNodos stores the selected grid
 * nodes, origin work and mode in form fields, and later pegarNodos or the parameterized paste
 * sequence hands them to copiarNodosPresupuesto. Most handlers catch failures and show them in a
 * FormException; pegarNodoCapituloParametrizado rethrows them instead.
 */
using Infragistics.Win.UltraWinGrid;
using WelriTor;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.WinForms.Util;
using BrariTor;
using Zalvovex.WinForms.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Infragistics.Win.UltraWinExplorerBar;

namespace VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos
{
    /// <summary>
    /// Formulario principal de la parte de presupuestos
    /// </summary>
    public partial class FormPresupuesto : FormKey, IScreenId
    {
        #region Implementación de los botones generales

        #region Importar - Exportar BC3

        /// <summary>
        /// Imports a BC3 file into the current budget or price database. The sub-screen mode fixes
        /// the target first. The user then confirms any overwrite and identifies themselves in a
        /// user dialog, FormImportarBC3 runs, and the screen is reloaded from the same target.
        /// </summary>
        private void importarBC3()
        {
            try
            {
                // Starts as true so an empty target is imported without asking; it turns false
                // only when the overwrite prompt gets an answer other than Yes.
                bool answer = true;
                string sEmpresa = DatosUserGeneral.Empresa;
                // Any mode other than Presupuestos falls to the price-master branch, which reads
                // MaestroPrecios instead of the work and budget codes.
                if (getSubpantalla().ModoPantalla == ModoPantalla.Presupuestos)
                {
                    if (getSubpantalla().Obra != String.Empty)
                    {
                        string sObra = getSubpantalla().Obra;
                        string sPresupuesto = getSubpantalla().Presupuesto;
                        // Existing chapters count as prior data: a count of zero skips the prompt,
                        // and one or more asks before overwriting.
                        if (getCore().readCapitulos(sObra, sPresupuesto).Count > 0)
                        {
                            answer = ZalvovexMessageBox.Show(
                                Regionalizar.traducirTexto("La obra: ")
                                    + sObra
                                    + Regionalizar.traducirTexto(" y el presupuesto: ")
                                    + sPresupuesto
                                    + Regionalizar.traducirTexto(" contienen datos previos, ¿desea continuar la importación y sobreescribir el presupuesto?"),
                                Regionalizar.traducirTexto("Atención"),
                                ZalvovexMessageBox.ZalvovexButtons.YesNo,
                                ZalvovexMessageBox.ZalvovexIcon.Question
                            ) == DialogResult.Yes;
                        }
                        if (answer)
                        {
                            // The import starts only after this user dialog returns OK, and its
                            // user is passed to the import form; cancelling ends the method with
                            // nothing reloaded.
                            using (global::Orathor.MenuPrincipal.FormUsuarioLog objUsuario = new global::Orathor.MenuPrincipal.FormUsuarioLog())
                            {
                                if (objUsuario.ShowDialog() == DialogResult.OK)
                                {
                                    using (FormImportarBC3 f = new FormImportarBC3(sObra, sPresupuesto, objUsuario.getUsuario(), sEmpresa))
                                    {
                                        // The result of the import dialog is not checked, so the
                                        // reload below runs whenever that dialog closes.
                                        f.ShowDialog();

                                        /*En esta función lo que hago es limpiar el árbol y los grids de línea de medición y precio descompuesto
                                         y poner todo con el presupuesto importado.*/
                                        cargarDatosPresupuesto(sObra, sPresupuesto, string.Empty);

                                        //Vuelvo a leer los nodos del presupuesto.
                                        leerNodosRaiz();
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        ZalvovexMessageBox.Show(
                            Regionalizar.traducirTexto(SELECCIONE_PRES),
                            Regionalizar.traducirTexto("Información"),
                            ZalvovexMessageBox.ZalvovexButtons.Ok,
                            ZalvovexMessageBox.ZalvovexIcon.Information
                        );
                    }
                }
                else
                {
                    // With no price database selected this branch does nothing, while budget mode
                    // shows a selection message in the same situation.
                    if (getSubpantalla().MaestroPrecios != String.Empty)
                    {
                        string sIdBaseDatos = getSubpantalla().MaestroPrecios;
                        // Here prior data means any node already stored under the price database
                        // code.
                        if (getCore().readNodosPresupuesto(sIdBaseDatos).Count > 0)
                        {
                            answer = ZalvovexMessageBox.Show(
                                Regionalizar.traducirTexto("La Base de Precios código: ")
                                    + sIdBaseDatos
                                    + Regionalizar.traducirTexto(" contiene datos previos, ¿desea continuar la importación y sobreescribirla?"),
                                Regionalizar.traducirTexto("Atención"),
                                ZalvovexMessageBox.ZalvovexButtons.YesNo,
                                ZalvovexMessageBox.ZalvovexIcon.Question
                            ) == DialogResult.Yes;
                        }
                        if (answer)
                        {
                            using (global::Orathor.MenuPrincipal.FormUsuarioLog objUsuario = new global::Orathor.MenuPrincipal.FormUsuarioLog())
                            {
                                if (objUsuario.ShowDialog() == DialogResult.OK)
                                {
                                    // Uses the constructor that takes only the database code, so
                                    // the import targets the price master instead of a work and
                                    // budget.
                                    using (FormImportarBC3 f = new FormImportarBC3(sIdBaseDatos, objUsuario.getUsuario(), sEmpresa))
                                    {
                                        f.ShowDialog();

                                        // Empty work and budget codes plus the database code make
                                        // the reload show the price-master data.
                                        cargarDatosPresupuesto(string.Empty, string.Empty, sIdBaseDatos);

                                        //Vuelvo a leer los nodos del presupuesto.
                                        leerNodosRaiz();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Errors from the checks, dialogs or reload open a non-modal FormException and are
                // not rethrown.
                FormException f = new FormException(e);
                f.Show();
            }
        }

        /// <summary>
        /// Exports the current budget or price database to a BC3 file the user picks, running the
        /// export on a new thread while the animation plays. Modes other than the two handled fall
        /// through the switch and do nothing.
        /// </summary>
        private void exportarBC3()
        {
            try
            {
                switch (getSubpantalla().ModoPantalla)
                {
                    case ModoPantalla.Presupuestos:
                        if (getSubpantalla().Obra != String.Empty)
                        {
                            String sObra = getSubpantalla().Obra;
                            String sPresupuesto = getSubpantalla().Presupuesto;
                            String sEmpresa = DatosUserGeneral.Empresa;

                            SaveFileDialog sfdBC3 = new SaveFileDialog();
                            sfdBC3.Filter = Regionalizar.traducirTexto("Ficheros de datos (BC3) | *.bc3");
                            // Any result other than Cancel goes ahead and uses FileName as the
                            // target path.
                            if (sfdBC3.ShowDialog() != DialogResult.Cancel)
                            {
                                String sPath = sfdBC3.FileName;

                                // The animation is started on the UI thread before the worker
                                // starts, and both the success and the failure path of the worker
                                // stop it.
                                objAnimacion.IniciarAnimacionThreadSafe();
                                // The path and codes are copied into locals before the thread
                                // starts, so the worker uses the values captured now even if the
                                // selection changes while it runs.
                                Thread t = new Thread(() =>
                                {
                                    try
                                    {
                                        getCore().exportarPresupuestoBC3(sPath, sObra, sPresupuesto);
                                        objAnimacion.DetenerAnimacionThreadSafe();
                                        ZalvovexMessageBox.Show(
                                            Regionalizar.traducirTexto("Exportación finalizada"),
                                            Regionalizar.traducirTexto("Información"),
                                            ZalvovexMessageBox.ZalvovexButtons.Ok,
                                            ZalvovexMessageBox.ZalvovexIcon.Information
                                        );
                                    }
                                    catch (Exception)
                                    {
                                        // A failed export shows only a generic error message, and
                                        // the exception object is discarded.
                                        objAnimacion.DetenerAnimacionThreadSafe();
                                        ZalvovexMessageBox.Show(
                                            Regionalizar.traducirTexto("Error en la exportación"),
                                            Regionalizar.traducirTexto("Error"),
                                            ZalvovexMessageBox.ZalvovexButtons.Ok,
                                            ZalvovexMessageBox.ZalvovexIcon.Error
                                        );
                                    }
                                });
                                t.Start();
                            }
                        }
                        else
                        {
                            ZalvovexMessageBox.Show(
                                Regionalizar.traducirTexto(SELECCIONE_PRES),
                                Regionalizar.traducirTexto("Información"),
                                ZalvovexMessageBox.ZalvovexButtons.Ok,
                                ZalvovexMessageBox.ZalvovexIcon.Information
                            );
                        }
                        break;
                    // Follows the same flow as budget mode, but is keyed by the price database
                    // code and calls exportarMaestroPreciosBC3.
                    case ModoPantalla.MaestroPrecios:
                        if (getSubpantalla().MaestroPrecios != String.Empty)
                        {
                            String sIdBaseDatos = getSubpantalla().MaestroPrecios;

                            SaveFileDialog sfdBC3 = new SaveFileDialog();
                            sfdBC3.Filter = Regionalizar.traducirTexto("Ficheros de datos (BC3) | *.bc3");
                            if (sfdBC3.ShowDialog() != DialogResult.Cancel)
                            {
                                String sPath = sfdBC3.FileName;

                                // The worker below stops the animation started here once the
                                // export finishes or fails.
                                objAnimacion.IniciarAnimacionThreadSafe();
                                Thread t = new Thread(() =>
                                {
                                    try
                                    {
                                        getCore().exportarMaestroPreciosBC3(sPath, sIdBaseDatos);
                                        objAnimacion.DetenerAnimacionThreadSafe();
                                        ZalvovexMessageBox.Show(
                                            Regionalizar.traducirTexto("Exportación finalizada"),
                                            Regionalizar.traducirTexto("Información"),
                                            ZalvovexMessageBox.ZalvovexButtons.Ok,
                                            ZalvovexMessageBox.ZalvovexIcon.Information
                                        );
                                    }
                                    catch (Exception)
                                    {
                                        objAnimacion.DetenerAnimacionThreadSafe();
                                        ZalvovexMessageBox.Show(
                                            Regionalizar.traducirTexto("Error en la exportación"),
                                            Regionalizar.traducirTexto("Error"),
                                            ZalvovexMessageBox.ZalvovexButtons.Ok,
                                            ZalvovexMessageBox.ZalvovexIcon.Error
                                        );
                                    }
                                });
                                t.Start();
                            }
                        }
                        else
                        {
                            ZalvovexMessageBox.Show(
                                Regionalizar.traducirTexto(SELECCIONE_BD),
                                Regionalizar.traducirTexto("Información"),
                                ZalvovexMessageBox.ZalvovexButtons.Ok,
                                ZalvovexMessageBox.ZalvovexIcon.Information
                            );
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                // Stops the animation in case the failure happened after it had started, for
                // example while creating or starting the thread.
                objAnimacion.DetenerAnimacionThreadSafe();
                FormException f = new FormException(e);
                f.Show();
            }
        }

        #endregion Importar - Exportar BC3

        #region Nueva Obra

        #endregion Nueva Obra

        #region Nuevo Presupuesto

        #endregion Nuevo Presupuesto

        #region Recalcular Totales

        /// <summary>
        /// Recalculates budget totals synchronously on the UI thread, then refreshes the view and
        /// shows a confirmation.
        /// </summary>
        private void recalcularTotales()
        {
            try
            {
                // Both conditions must hold, so in price-master mode the select-budget message
                // appears even when a work is set.
                if (getSubpantalla().Obra != String.Empty &&
                    getSubpantalla().ModoPantalla == ModoPantalla.Presupuestos)
                {
                    String sObra = getSubpantalla().Obra;
                    String sPresupuesto = getSubpantalla().Presupuesto;
                    objAnimacion.IniciarAnimacionThreadSafe();
                    getCore().recalcularTotalesPresupuesto(sObra, sPresupuesto);
                    refrescar();
                    ZalvovexMessageBox.Show(
                        Regionalizar.traducirTexto("Recalculo completado."),
                        Regionalizar.traducirTexto("Información"),
                        ZalvovexMessageBox.ZalvovexButtons.Ok,
                        ZalvovexMessageBox.ZalvovexIcon.Information
                    );
                    // The animation is stopped only after the confirmation box is closed, so it
                    // stays visible while the message is shown.
                    objAnimacion.DetenerAnimacionThreadSafe();
                }
                else
                {
                    ZalvovexMessageBox.Show(
                        Regionalizar.traducirTexto(SELECCIONE_PRES),
                        Regionalizar.traducirTexto("Información"),
                        ZalvovexMessageBox.ZalvovexButtons.Ok,
                        ZalvovexMessageBox.ZalvovexIcon.Information
                    );
                }
            }
            catch (Exception e)
            {
                // Stops the animation that may have been started before the failure.
                objAnimacion.DetenerAnimacionThreadSafe();
                FormException f = new FormException(e);
                f.Show();
            }
        }

        #endregion Recalcular Totales

        #region Copiar Pegar

        #region Nodos

        /// <summary>
        /// Guarda los nodos que se van a copiar en el DragDrop.
        /// </summary>
        private void copiarNodos()
        {
            //Obtenemos los nodos desde donde se arrastran los datos.
            this.sObraOrigen = getSubpantalla().Obra;
            // Origin work and mode are recorded even when nothing is selected, and pegarNodos
            // later compares them with the destination.
            this.mpOrigen = getSubpantalla().ModoPantalla;
            // The list is cleared in both branches, so a drag with no selection leaves nothing to
            // paste rather than an earlier selection.
            if (getSubpantalla().UserControlPresupuesto.Grid.Selected.Rows.Count > 0)
            {
                this.nodosOrigen.Clear();
                foreach (UltraGridRow row in getSubpantalla().UserControlPresupuesto.Grid.Selected.Rows)
                {
                    // Each selected row must be bound to a NodoPresupuesto, because ListObject is
                    // cast directly.
                    this.nodosOrigen.Add((NodoPresupuesto)row.ListObject);
                }
            }
            else
            {
                //No copiamos nada hasta que se haya capturado el nodo a copiar.
                this.nodosOrigen.Clear();
            }
        }

        /// <summary>
        /// Pega los nodos seleccionados para la copia, en el nodo seleccionado como destino.
        /// </summary>
        private void pegarNodos(string sNuevoCodigo)
        {
            try
            {
                // Stays false unless origin and destination are both budget screens of the same
                // work; only then is the user asked whether measurement lines are copied too.
                Boolean copiarPrecios = false;

                this.sObraDestino = getSubpantalla().Obra;
                this.mpDestino = getSubpantalla().ModoPantalla;

                // Copied nodes go under the sub-screen's NodoPadre; in the drag-drop path
                // setSubpantalla has already switched to the destination screen before this read.
                NodoPresupuesto nodoDestino = getSubpantalla().NodoPadre;
                if (this.mpOrigen == ModoPantalla.Presupuestos && this.mpDestino == ModoPantalla.Presupuestos && this.sObraOrigen == this.sObraDestino)
                {
                    if (ZalvovexMessageBox.Show("¿Desea copiar también las lineas de medición?", "Información", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question) == DialogResult.Yes)
                    {
                        copiarPrecios = true;
                    }
                    else
                    {
                        copiarPrecios = false;
                    }
                }

                // Passes the destination screen's digit settings and sNuevoCodigo together with
                // the stored nodes; the drag-drop path passes an empty code.
                ResultadoCopia resultado = getCore().copiarNodosPresupuesto(nodoDestino, this.nodosOrigen, getSubpantalla().DigitosCantidad, getSubpantalla().DigitosPCosto, getSubpantalla().DigitosPVenta, sNuevoCodigo, copiarPrecios);

                // An empty Error string means success, so the stored nodes are cleared and cannot
                // be pasted again. On error the nodes are kept and the error text is shown.
                if (resultado.Error == String.Empty)
                {
                    this.nodosOrigen.Clear();
                    this.refrescar();
                }
                else
                {
                    ZalvovexMessageBox.Show(resultado.Error, "Atención", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Information);
                }
            }
            catch (Exception exp)
            {
                FormException fExp = new FormException(exp);
                fExp.Show();
            }
        }

        /// <summary>
        /// Starts a multi-node paste sequence. Call this once, then pegarNodoCapituloParametrizado
        /// once per node, and end with finPegarNodoCapituloParametrizado, or with
        /// errorPegarNodoCapituloParametrizado if the sequence fails.
        /// </summary>
        public void initPegarNodoCapituloParametrizado()
        {
            // The measurement-line question is asked once here, and the answer is reused for every
            // node of the sequence.
            copiarLineaParametrizado = ZalvovexMessageBox.Show("¿Desea copiar también las lineas de medición?", "Información", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question) == DialogResult.Yes;
            // A new list for each sequence, so errors from an earlier sequence are not carried
            // over.
            erroresPegado = new List<string>();
            // Starts the animation with IniciarAnimacion; both end methods stop it with the
            // thread-safe call.
            objAnimacion.IniciarAnimacion();
        }

        /// <summary>
        /// Pastes one node under the current NodoPadre using the answer stored by
        /// initPegarNodoCapituloParametrizado. Copy errors are collected in erroresPegado instead
        /// of being shown, and exceptions go to the caller.
        /// </summary>
        public void pegarNodoCapituloParametrizado(NodoPresupuesto nodo, string nuevoCodigo)
        {
            try
            {
                // nodosOrigen is reused as a one-element list and replaces whatever a drag had
                // stored there.
                nodosOrigen.Clear();
                nodosOrigen.Add(nodo);
                NodoPresupuesto nodoDestino = getSubpantalla().NodoPadre;
                ResultadoCopia resultado = getCore().copiarNodosPresupuesto(nodoDestino, nodosOrigen, getSubpantalla().DigitosCantidad, getSubpantalla().DigitosPCosto, getSubpantalla().DigitosPVenta, nuevoCodigo, copiarLineaParametrizado);

                // On a copy error the text is appended, so erroresPegado ends with one entry per
                // failed node.
                if (resultado.Error != String.Empty)
                {
                    //Limpio el nodo origen si ha ocurrido algún error en la copia ya que solo se van a copiar los que se han pegado correctamente 
                    nodosOrigen.Clear();
                    erroresPegado.Add(resultado.Error);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Stops the animation without refreshing, for a sequence that ends early.
        /// </summary>
        public void errorPegarNodoCapituloParametrizado()
        {
            objAnimacion.DetenerAnimacionThreadSafe();
        }

        /// <summary>
        /// Ends a successful sequence by stopping the animation and refreshing so the pasted nodes
        /// appear.
        /// </summary>
        public void finPegarNodoCapituloParametrizado()
        {
            objAnimacion.DetenerAnimacionThreadSafe();
            refrescar();
        }

        #endregion Nodos

        #region Mediciones

        #endregion

        #endregion Copiar Pegar

        #endregion Implementación de los botones generales

        #region Eventos generales

        /// <summary>
        /// Begins a drag from a grid. The grid's Tag identifies the origin screen and the current
        /// selection is captured. Only an empty string is dragged, because the nodes travel through
        /// the form fields.
        /// </summary>
        private void grid_SelectionDrag(object sender, CancelEventArgs e)
        {
            try
            {
                ZalvovexWinGrid grid = (ZalvovexWinGrid)sender;
                // Tag must hold a boxed int; grid_DragDrop compares it with the drop grid's Tag.
                this.iPantallaOrigen = (int)grid.Tag;
                //Obtenemos los nodos para copiar.
                this.copiarNodos();
                //Iniciamos el drag and drop con la información para copiar los nodos.
                grid.DoDragDrop(string.Empty, DragDropEffects.Copy);
            }
            catch (Exception exp)
            {
                FormException fExp = new FormException(exp);
                fExp.Show();
            }
        }

        /// <summary>
        /// Always allows Copy, and scrolls the grid one line while the pointer is within 20 pixels
        /// of its top or bottom edge.
        /// </summary>
        private void grid_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                //Podemos copiar.
                e.Effect = DragDropEffects.Copy;
                ZalvovexWinGrid grid = (ZalvovexWinGrid)sender;

                // DragEventArgs gives screen coordinates, so they are converted to the grid's
                // client area before the edge test.
                Point point = grid.PointToClient(new Point(e.X, e.Y));
                //Mientras tengamos los datos arrastrados por encima del grid, controlamos las zonas de scroll.
                if (point.Y < 20)
                {
                    grid.ActiveRowScrollRegion.Scroll(RowScrollAction.LineUp);
                }
                else
                {
                    // Example: in a grid 300 pixels high, Y 290 is above 280 and scrolls down one
                    // line, Y 10 scrolled up in the branch above, and Y 150 does nothing.
                    if (point.Y > grid.Height - 20)
                    {
                        grid.ActiveRowScrollRegion.Scroll(RowScrollAction.LineDown);
                    }
                }
            }
            catch (Exception exp)
            {
                FormException fExp = new FormException(exp);
                fExp.Show();
            }
        }

        /// <summary>
        /// Completes the drag: pastes the stored nodes into the drop screen only when it differs
        /// from the origin screen, then resets both screen ids.
        /// </summary>
        private void grid_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                //Id de la pantalla destino del DragDrop.
                ZalvovexWinGrid grid = (ZalvovexWinGrid)sender;
                this.iPantallaDestino = (int)grid.Tag;

                // A drop on the same grid the drag started from copies nothing.
                if (this.iPantallaDestino != this.iPantallaOrigen)
                {
                    //Pegamos los nodos copiados con el evento SelectionDrag.
                    e.Effect = DragDropEffects.None;
                    // Switching the active sub-screen first makes pegarNodos read the
                    // destination's work, mode and NodoPadre.
                    this.setSubpantalla(iPantallaDestino);
                    pegarNodos(string.Empty);
                }

                // Both ids return to 0 after every drop, whether or not anything was pasted.
                this.iPantallaDestino = 0;
                this.iPantallaOrigen = 0;
            }
            catch (Exception exp)
            {
                FormException fExp = new FormException(exp);
                fExp.Show();
            }
        }

        #endregion Eventos generales

        #region Gestión Teclas de Acceso Directo

        #region Teclas F

        /// <summary>
        /// The F5 to F12 overrides here return true whether or not an action ran.
        /// </summary>
        protected override Boolean F5()
        {
            refrescar();
            return true;
        }

        /// <summary>
        /// F6 adds a chapter in budget mode or a price level in price-master mode, each only when
        /// its puedo check allows it.
        /// </summary>
        protected override Boolean F6()
        {
            switch (getSubpantalla().ModoPantalla)
            {
                case ModoPantalla.Presupuestos:
                    if (puedoAgregarCapitulo())
                    {
                        crearCapitulo(null, null);
                    }
                    break;

                case ModoPantalla.MaestroPrecios:
                    if (puedoAgregarNivelPrecios())
                    {
                        crearNivelPrecios(null, null);
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// F7 adds a decomposed item, with the same mode switch and permission check pattern as F6.
        /// </summary>
        protected override Boolean F7()
        {
            switch (getSubpantalla().ModoPantalla)
            {
                case ModoPantalla.Presupuestos:
                    if (puedoAgregarDescompuesto())
                    {
                        crearDescompuesto(null, null);
                    }
                    break;

                case ModoPantalla.MaestroPrecios:
                    if (puedoAgregarDescompuestoPrecio())
                    {
                        crearDescompuestoPrecio(null, null);
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// F8 to F11 share the puedoAgregarUnitario or puedoAgregarUnitarioPrecio check and differ
        /// only in which unit creator they call: MAO, MAT, MAQ or GGE.
        /// </summary>
        protected override Boolean F8()
        {
            switch (getSubpantalla().ModoPantalla)
            {
                case ModoPantalla.Presupuestos:
                    if (puedoAgregarUnitario())
                    {
                        crearUnitarioMAO(null, null);
                    }
                    break;

                case ModoPantalla.MaestroPrecios:
                    if (puedoAgregarUnitarioPrecio())
                    {
                        crearUnitarioPrecioMAO(null, null);
                    }
                    break;
            }
            return true;
        }

        protected override Boolean F9()
        {
            switch (getSubpantalla().ModoPantalla)
            {
                case ModoPantalla.Presupuestos:
                    if (puedoAgregarUnitario())
                    {
                        crearUnitarioMAT(null, null);
                    }
                    break;

                case ModoPantalla.MaestroPrecios:
                    if (puedoAgregarUnitarioPrecio())
                    {
                        crearUnitarioPrecioMAT(null, null);
                    }
                    break;
            }
            return true;
        }

        protected override Boolean F10()
        {
            switch (getSubpantalla().ModoPantalla)
            {
                case ModoPantalla.Presupuestos:
                    if (puedoAgregarUnitario())
                    {
                        crearUnitarioMAQ(null, null);
                    }
                    break;

                case ModoPantalla.MaestroPrecios:
                    if (puedoAgregarUnitarioPrecio())
                    {
                        crearUnitarioPrecioMAQ(null, null);
                    }
                    break;
            }
            return true;
        }

        protected override Boolean F11()
        {
            switch (getSubpantalla().ModoPantalla)
            {
                case ModoPantalla.Presupuestos:
                    if (puedoAgregarUnitario())
                    {
                        crearUnitarioGGE(null, null);
                    }
                    break;

                case ModoPantalla.MaestroPrecios:
                    if (puedoAgregarUnitarioPrecio())
                    {
                        crearUnitarioPrecioGGE(null, null);
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// F12 acts only in budget mode; in any other mode it returns true and does nothing.
        /// </summary>
        protected override Boolean F12()
        {
            ModoPantalla mp = getSubpantalla().ModoPantalla;
            switch (mp)
            {
                case ModoPantalla.Presupuestos:
                    recalcularTotales();
                    break;
            }
            return true;
        }

        /// <summary>
        /// Shows the measurement-units panel for a decomposed item of Tipo "1" and collapses it for
        /// every other row. For a Tipo "1" row the panel is loaded only if it is already expanded,
        /// so a collapsed panel stays collapsed.
        /// </summary>
        void grid_AfterRowActivate(object sender, EventArgs e)
        {
            try
            {
                // With no active row, the panel is left as it is.
                if (getSubpantalla().UserControlPresupuesto.Grid.ActiveRow != null)
                {
                    NodoPresupuesto nodo = (NodoPresupuesto)getSubpantalla().UserControlPresupuesto.Grid.ActiveRow.ListObject;
                    if (nodo != null && nodo.Elemento is Descompuesto && ((Descompuesto)nodo.Elemento).Tipo == "1")
                    {
                        if (!getSubpantalla().UserControlSubPantalla.Panel2Collapsed)
                        {
                            Descompuesto obj = (Descompuesto)nodo.Elemento;
                            getSubpantalla().UserControlSubPantalla.UserControlUnidadesDeMedida.load(obj, getCore(), true, getSubpantalla().DigitosCantidad);
                        }
                    }
                    else
                    {
                        getSubpantalla().UserControlSubPantalla.Panel2Collapsed = true;
                    }
                }
            }
            catch (Exception exp)
            {
                FormException fExp = new FormException(exp);
                fExp.Show();
            }
        }

        #endregion Teclas F

        /// <summary>
        /// Stores the units panel's confirmed total into the active node and saves it, but only
        /// when the active row is still a Tipo "1" decomposed item.
        /// </summary>
        private void UserControlUnidadesDeMedida_Confirm(object source, decimal UnidadesTotal)
        {
            NodoPresupuesto nodo = (NodoPresupuesto)getSubpantalla().UserControlPresupuesto.Grid.ActiveRow.ListObject;
            if (nodo != null && nodo.Elemento is Descompuesto && ((Descompuesto)nodo.Elemento).Tipo == "1")
            {
                // UnidadesTotal replaces the node's units instead of being added to them, before
                // the grid manager updates, saves and redraws the row.
                nodo.Unidades = UnidadesTotal;
                getSubpantalla().GridManager.ForceUpdate(false);
                getSubpantalla().GridManager.SaveToDataBase();
                getSubpantalla().GridManager.Grid.ActiveRow.Refresh();
            }
        }

        #region Teclas de Mayuscula Fs

        /// <summary>
        /// F2, F4 and the Shift keys below pass straight to the units panel and return its result;
        /// the panel's visibility is not checked here.
        /// </summary>
        protected override Boolean F2()
        {
            //Confirmar linea
            return getSubpantalla().UserControlSubPantalla.UserControlUnidadesDeMedida.confirmar();
        }

        protected override Boolean F4()
        {
            //Agregar linea
            return getSubpantalla().UserControlSubPantalla.UserControlUnidadesDeMedida.nuevaLinea();
        }

        protected override Boolean ShiftF5()
        {
            //Nuevo Subtotal Parcial
            return getSubpantalla().UserControlSubPantalla.UserControlUnidadesDeMedida.nuevoSubTotalParcial();
        }

        protected override Boolean ShiftF6()
        {
            //Nuevo subtotal acumulado
            return getSubpantalla().UserControlSubPantalla.UserControlUnidadesDeMedida.nuevoSubTotalAcumulado();
        }

        protected override Boolean ShiftF7()
        {
            //Subir linea activa
            return getSubpantalla().UserControlSubPantalla.UserControlUnidadesDeMedida.subirLineaActiva();
        }

        protected override Boolean ShiftF8()
        {
            //Bajar linea activa
            return getSubpantalla().UserControlSubPantalla.UserControlUnidadesDeMedida.bajarLineaActiva();
        }

        #endregion Teclas de Mayuscula Fs
        #endregion Gestión Teclas de Acceso Directo

        /// <summary>
        /// Appends the screen id to the caption, so each further call appends it again because Text
        /// is concatenated, not replaced.
        /// </summary>
        public void setScreenId()
        {
            ScreenId screenId = new ScreenId("12", "1200240");
            this.Text = this.Text + screenId;
        }

        /// <summary>
        /// Creates the core through CoreFactory on the first call and returns the same instance on
        /// later calls, including those from the export worker thread.
        /// </summary>
        private ICore getCore()
        {
            if (core == null)
            {
                core = CoreFactory.createCore();
            }

            return core;
        }

        /// <summary>
        /// Maps a template type to a print level from 1 to 4; an unknown or null type gives 0.
        /// Example: "POConLineasDeMedicion" returns 3.
        /// </summary>
        private int gradoImpresion(String tipo)
        {
            int result = 0;
            switch (tipo)
            {
                case "POBasica":
                    result = 1; // No se imprimirán precios, salvo unidad de obra. No se imprime línea de medición (salvo texto de valoración). 
                    break;
                case "POConDescripcionesLargas":
                    result = 2; // Se imprimen precios incluido unidad de obra además de texto largo. No se imprime línea de medición
                    break;
                case "POConLineasDeMedicion":
                    result = 3; // Se imprime línea de medición, sin precios
                    break;
                case "POCompleta":
                    result = 4; // Se imprime línea de medición y precios.
                    break;
            }
            return result;
        }

        /// <summary>
        /// Prints with the chosen template: reads it by code, gets the level from its Tipo and
        /// passes level, template code, format and description to imprimirConPrecio. If no template
        /// is found, nothing is printed and no message is shown.
        /// </summary>
        private void UserControlImprimir_Confirm(object source, int CodigoPlantilla, ConvertFileFormat Format)
        {
            int grado = 0;
            String descripcion = string.Empty;
            PlantillaWord plantilla = getCore().readPlantillaWord(CodigoPlantilla);
            if (plantilla != null)
            {
                grado = gradoImpresion(plantilla.Tipo);
                descripcion = plantilla.Descripcion;
                imprimirConPrecio(grado, plantilla.Codigo, Format, descripcion);
            }
        }

        /// <summary>
        /// Releases the designer components only on an explicit dispose, then lets the base form
        /// dispose itself.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
