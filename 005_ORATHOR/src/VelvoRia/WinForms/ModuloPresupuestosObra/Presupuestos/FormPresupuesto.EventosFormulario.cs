/*
 * Handles the budget form's events: creating price unit items and changing their naturaleza,
 * showing the grid's right-click menu, filling cells from search dialogs, loading the form and
 * asking to save when it closes. Most handlers work on the active subpantalla returned by
 * getSubpantalla(), through its GridManager, its NodoPadre and its selected NodoPresupuesto.
 * ModoPantalla picks the variant: in Mediciones mode the handlers work on Descompuesto and
 * Unitario items of one obra and presupuesto, and in the other mode on price items of the
 * MaestroPrecios database. Closing checks subpantallas 0 to 3 for unsaved data before the form is
 * released through Loader.
 */
namespace VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinToolbars;
    using ORATHOR;
    using ORATHOR.MenuPrincipal;
    using WelriTor;
    using Zalvovex.Interfaces;
    using Zalvovex.Interfaces.Util;
    using VelvoRia.Core;
    using VelvoRia.Core.PresupuestosObra.Precios;
    using VelvoRia.Core.PresupuestosObra.Presupuestos;
    using VelvoRia.WinForms.MenuPrincipal.Loaders;
    using Zalvovex.WinForms.Searchs.Implementations.Comunes;
    using Zalvovex.WinForms.Util;
    using Layout;

    public partial class FormPresupuesto : FormKey, IScreenId
    {
        /// <summary>
        /// Builds a new UnitarioPrecios of the given naturaleza in the MaestroPrecios database and
        /// places it under the current NodoPadre. It wraps the item in a UnitarioPrecio node and
        /// hands it to the grid manager. Any exception, including a failed cast of the parent's
        /// element, is caught and shown in a FormException dialog, so the menu handler that called
        /// it never sees it.
        /// </summary>
        private void crearUnitarioPrecio(String sTipoUnitario)
        {
            try
            {
                UnitarioPrecios nUnitario = getCore().createUnitarioPrecios();
                nUnitario.IdBaseDatos = getSubpantalla().MaestroPrecios;
                nUnitario.Naturaleza = sTipoUnitario;
                NodoPresupuesto nPadre = getSubpantalla().NodoPadre;
                // The parent is taken to be either a nivel or a descompuesto. Under a nivel,
                // IdDescompuesto is set to -1 and only IdNivel is filled. Under any other node
                // type the element is cast to DescompuestoPrecios, and only IdDescompuesto is set.
                if (nPadre.TipoNodo == TipoNodoPres.Nivel)
                {
                    NivelPrecios nivel = (NivelPrecios)nPadre.Elemento;
                    nUnitario.IdNivel = nivel.IdNivel;
                    nUnitario.IdDescompuesto = -1;
                }
                else
                {
                    DescompuestoPrecios desc = (DescompuestoPrecios)nPadre.Elemento;
                    nUnitario.IdDescompuesto = desc.IdDescompuesto;
                }
                NodoPresupuesto nodo = getCore().createNodoPresupuesto(TipoNodoPres.UnitarioPrecio);
                nodo.Padre = nPadre;
                nodo.Elemento = nUnitario;
                // Add reports whether the node was accepted. Only when it was does the code cell
                // open for editing, so a rejected node leaves the grid as it was.
                if (getSubpantalla().GridManager.Add(nodo))
                {
                    editarCelda(COL_CODIGO);
                }

            }
            catch (Exception ex)
            {
                FormException fe = new FormException(ex);
                fe.ShowDialog();
            }
        }

        /// <summary>
        /// These four handlers differ only in the naturaleza code they pass. Each one adds a new
        /// unit item of that kind.
        /// </summary>
        private void crearUnitarioPrecioMAQ(System.Object sender, System.EventArgs e)
        {
            crearUnitarioPrecio("MAQ");
        }

        private void crearUnitarioPrecioGGE(System.Object sender, System.EventArgs e)
        {
            crearUnitarioPrecio("GGE");
        }

        private void crearUnitarioPrecioMAO(System.Object sender, System.EventArgs e)
        {
            crearUnitarioPrecio("MAO");
        }

        private void crearUnitarioPrecioMAT(System.Object sender, System.EventArgs e)
        {
            crearUnitarioPrecio("MAT");
        }

        /// <summary>
        /// Decides whether context menu item 4 is enabled in price mode. It needs a selected node
        /// that is a UnitarioPrecio, and a NodoPadre that is neither a partida nor disabled.
        /// NodoPadre is read without a null check; grid_MouseUp only calls this when it is set.
        /// </summary>
        private bool puedoCambiarNaturalezaUnitarioPrecio()
        {
            NodoPresupuesto nPadre = getSubpantalla().NodoPadre;
            NodoPresupuesto nodo = (NodoPresupuesto)getSubpantalla().GridManager.GetSelectedObject();
            return nodo != null && nodo.TipoNodo == TipoNodoPres.UnitarioPrecio && !nPadre.IsPartida && !nPadre.Disabled;
        }

        /// <summary>
        /// Changes the naturaleza of the selected unit item. Nothing happens when the new code
        /// equals the current one, so the node is not marked modified for nothing. setModified lets
        /// the HasModifiedData check at closing see the change. The image cell is refreshed on the
        /// active row, which grid_MouseUp has just activated on the clicked cell.
        /// </summary>
        private void cambiarNaturalezaUnitarioPrecio(String sTipoUnitario)
        {
            try
            {
                NodoPresupuesto nodo = (NodoPresupuesto)getSubpantalla().GridManager.GetSelectedObject();
                UnitarioPrecios unit = (UnitarioPrecios)nodo.Elemento;
                if (unit.Naturaleza != sTipoUnitario)
                {
                    unit.Naturaleza = sTipoUnitario;
                    nodo.setModified();
                    getSubpantalla().GridManager.Grid.ActiveRow.Cells[COL_IMAGEN].Appearance.ImageBackground = getImagenNodo(nodo);
                }
            }
            catch (Exception ex)
            {
                FormException fe = new FormException(ex);
                fe.ShowDialog();
            }
        }

        /// <summary>
        /// The same four naturaleza codes as the create handlers, here applied to the existing
        /// selected item.
        /// </summary>
        private void cambiarNaturalezaUnitarioPrecioMAQ(System.Object sender, System.EventArgs e)
        {
            cambiarNaturalezaUnitarioPrecio("MAQ");
        }

        private void cambiarNaturalezaUnitarioPrecioGGE(System.Object sender, System.EventArgs e)
        {
            cambiarNaturalezaUnitarioPrecio("GGE");
        }

        private void cambiarNaturalezaUnitarioPrecioMAO(System.Object sender, System.EventArgs e)
        {
            cambiarNaturalezaUnitarioPrecio("MAO");
        }

        private void cambiarNaturalezaUnitarioPrecioMAT(System.Object sender, System.EventArgs e)
        {
            cambiarNaturalezaUnitarioPrecio("MAT");
        }

        /// <summary>
        /// Raised by the grid manager when the object to be edited is already locked. It shows the
        /// lock message for that node.
        /// </summary>
        private void gridManager_ObjectAlreadyBlocked(ObjectAlreadyBlockedEventArgs e)
        {
            NodoPresupuesto nodo = (NodoPresupuesto)e.AlreadyBlockedObject;
            mensajeObjetoBloqueado(nodo);
        }

        /// <summary>
        /// Takes the animation object from the main menu form and places the first subpantalla's
        /// control on the form. It then sets the captions for the refresh and recalculate tools and
        /// hides the recalculate, options and print tools. The tools are changed before
        /// mostrarComponentes runs.
        /// </summary>
        private void FormPresupuesto_Load(object sender, System.EventArgs e)
        {
            objAnimacion = new Animacion(((IFormMenuPrincipal)ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal()).GetObjetoAnimacionActivo());
            addControl(getSubpantalla(0).UserControlSubPantalla);
            getSubpantalla().UserControlPresupuesto.ToolBarComandos.Tools[TOOL_REFRESCAR].SharedProps.Caption = "Refrescar [F5]";
            getSubpantalla().UserControlPresupuesto.ToolBarComandos.Tools[TOOL_RECALCULAR].SharedProps.Caption = "Recalcular Totales [F12]";
            getSubpantalla().UserControlPresupuesto.ToolBarComandos.Tools[TOOL_RECALCULAR].SharedProps.Visible = false;
            getSubpantalla().UserControlPresupuesto.ToolBarComandos.Tools[TOOL_OPCIONES].SharedProps.Visible = false;
            getSubpantalla().UserControlPresupuesto.ToolBarComandos.Tools[TOOL_IMPRIMIR].SharedProps.Visible = false;
            mostrarComponentes();
        }

        /// <summary>
        /// Checks subpantallas 0 to 3 in order. For each one with modified data, it asks whether to
        /// save. No keeps going without saving. Yes saves, and stops the close if the save reports
        /// a data error. Cancel stops the close. Once the close is stopped, the remaining
        /// subpantallas are not asked and the form is not released. Example: subpantalla 0 is
        /// answered No and subpantalla 1 Cancel; the form stays open and subpantalla 0 keeps its
        /// unsaved changes.
        /// </summary>
        private void FormPresupuesto_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            bool llamarDispose = false;
            for (int indice = 0; indice < 4; indice++)
            {
                ZalvovexUltraGridManager igm = getSubpantalla(indice).GridManager;
                if (igm != null && igm.HasModifiedData)
                {
                    // Leaving edit mode first lets the value being typed in a cell reach the data
                    // before the question and any save.
                    igm.Grid.PerformAction(UltraGridAction.ExitEditMode);
                    string obra = getSubpantalla(indice).Obra;
                    string presupuesto = getSubpantalla(indice).Presupuesto;
                    DialogResult dr = ZalvovexMessageBox.Show("Los datos del presupuesto " + presupuesto + " correspondiente a" + Environment.NewLine + "la obra " + obra + " han cambiado. ¿Desa guardar la información? ", "Confirmación.", ZalvovexMessageBox.ZalvovexButtons.YesNoCancel, ZalvovexMessageBox.ZalvovexIcon.Warning);
                    switch (dr)
                    {
                        case DialogResult.Yes:
                            igm.SaveToDataBase();
                            if (igm.HasDataError) //si ha habido fallos detiene el cierre
                            {
                                e.Cancel = true;
                                llamarDispose = true;
                            }
                            break;
                        case DialogResult.Cancel:
                            llamarDispose = true;
                            e.Cancel = true;
                            break;
                    }
                }
                // llamarDispose is true here only when closing has been cancelled, so the loop
                // ends at the first subpantalla that stops the close.
                if (llamarDispose)
                {
                    break;
                }
            }
            // The form is released through the Loader only when no subpantalla stopped the close.
            if (!llamarDispose)
            {
                Loader.liberarForm(this);
            }
        }

        /// <summary>
        /// Runs when a control leaves the form. It drops from objListComponentes the first
        /// subpantalla control that is disposed or carries a Tag, then redraws the components and
        /// the area pane. At most one entry is removed per event.
        /// </summary>
        private void FormPresupuesto_ControlRemoved(object sender, ControlEventArgs e)
        {
            int i = 0;
            foreach (UserControlSubPantalla ucsp in objListComponentes)
            {
                if (ucsp.IsDisposed || ucsp == null)
                {
                    // Leaving the loop right after RemoveAt stops the enumeration from going on
                    // over the list it has just changed. This also keeps index i in step with the
                    // removed item.
                    objListComponentes.RemoveAt(i);
                    break;
                }
                else if (ucsp.Tag != null)
                {
                    objListComponentes.RemoveAt(i);
                    break;
                }
                i++;
            }
            mostrarComponentes();
            objAreaPane.Layout();
        }

        /// <summary>
        /// On a right click with a NodoPadre set, it finds the cell under the mouse and activates
        /// its row. It enables the context menu items by their position and shows the menu at the
        /// click point. Because the row is activated first, the checks that read the selected
        /// object judge the row that was clicked.
        /// </summary>
        private void grid_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (getSubpantalla().NodoPadre != null)
            {
                ZalvovexWinGrid wg = (ZalvovexWinGrid)sender;
                Point p = new Point(e.X, e.Y);
                UIElement uie = wg.DisplayLayout.UIElement.ElementFromPoint(p);
                // This stays null when the click falls outside a cell, for example on a header or
                // on empty grid space. It is then passed as null to puedoQuitarPartida.
                UltraGridCell santoCaliz = null;
                if (e.Button == MouseButtons.Right)
                {
                    if (uie != null)
                    {
                        santoCaliz = (UltraGridCell)uie.GetContext(typeof(UltraGridCell));
                        if (santoCaliz != null)
                        {
                            santoCaliz.Row.Activate();
                        }
                    }
                    // Price mode sets items 0 to 4 and 6. Mediciones mode sets those too, with its
                    // own checks, and also item 2's text and items 7 to 9. Item 5 is never changed
                    // here.
                    if (getSubpantalla().ModoPantalla != ModoPantalla.Mediciones)
                    {
                        getSubpantalla().MenuContextual.Items[0].Enabled = this.puedoQuitarPartida(santoCaliz);
                        getSubpantalla().MenuContextual.Items[1].Enabled = puedoAgregarNivelPrecios();
                        getSubpantalla().MenuContextual.Items[2].Enabled = puedoAgregarDescompuestoPrecio();
                        getSubpantalla().MenuContextual.Items[2].Image = getIconoItemDescompuesto();
                        getSubpantalla().MenuContextual.Items[3].Enabled = puedoAgregarUnitarioPrecio();
                        getSubpantalla().MenuContextual.Items[4].Enabled = puedoCambiarNaturalezaUnitarioPrecio();
                        getSubpantalla().MenuContextual.Items[6].Enabled = puedoPegar();
                    }
                    else
                    {
                        getSubpantalla().MenuContextual.Items[0].Enabled = this.puedoQuitarPartida(santoCaliz);
                        getSubpantalla().MenuContextual.Items[1].Enabled = puedoAgregarCapitulo();
                        getSubpantalla().MenuContextual.Items[2].Enabled = puedoAgregarDescompuesto();
                        getSubpantalla().MenuContextual.Items[2].Image = getIconoItemDescompuesto();
                        getSubpantalla().MenuContextual.Items[2].Text = getTextItemDescompuesto();
                        getSubpantalla().MenuContextual.Items[3].Enabled = puedoAgregarUnitario();
                        getSubpantalla().MenuContextual.Items[4].Enabled = puedoCambiarNaturalezaUnitario();
                        getSubpantalla().MenuContextual.Items[6].Enabled = puedoPegar();
                        getSubpantalla().MenuContextual.Items[7].Enabled = puedoPegarComo();
                        getSubpantalla().MenuContextual.Items[8].Enabled = puedoPegarCapituloConParametros();
                        // Item 9 is shown only when mediciones can be certified. Its check mark
                        // shows whether the selected Descompuesto has CertificacionPorMediciones
                        // equal to "S". Whether it is enabled is decided on its own by
                        // puedoSubcontratar.
                        bool colocarImagenSuby = puedoCertificarMediciones();
                        getSubpantalla().MenuContextual.Items[9].Visible = colocarImagenSuby;
                        if (colocarImagenSuby)
                        {
                            NodoPresupuesto nodo = (NodoPresupuesto)getSubpantalla().GridManager.GetSelectedObject();
                            ((ToolStripMenuItem)getSubpantalla().MenuContextual.Items[9]).Checked = ((Descompuesto)nodo.Elemento).CertificacionPorMediciones == "S";
                        }
                        getSubpantalla().MenuContextual.Items[9].Enabled = puedoSubcontratar();
                    }
                    
                    // The menu is shown on the presupuesto control's grid at the point the click
                    // was read from the sender grid.
                    getSubpantalla().MenuContextual.Show(getSubpantalla().UserControlPresupuesto.Grid, p);
                }
            }
        }

        /// <summary>
        /// Records which subpantalla became active. Its index is stored in iSubPActual.
        /// </summary>
        void objUserControl_SubpantallaActiva(object sender, SubPantallaActivaEventArgs e)
        {
            iSubPActual = e.Indice;
        }

        /// <summary>
        /// Handles the button inside a cell, chosen by the row's node type and the column. On the
        /// code column it opens a search dialog and copies the chosen code into the cell and its
        /// IdBaseDatos into the row's element. On the unit column it copies the first value of the
        /// chosen row. Cancelling a dialog changes nothing.
        /// </summary>
        private void grid_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
             if (e.Cell != null)
             {
                 NodoPresupuesto nodo = (NodoPresupuesto)e.Cell.Row.ListObject;
                 switch (nodo.TipoNodo)
                 {
                     case TipoNodoPres.Partida:
                     case TipoNodoPres.PartidaPrecio:
                         switch (e.Cell.Column.Key)
                         {
                             case COL_CODIGO:
                                 // In Mediciones mode the search is limited to the obra and
                                 // presupuesto. It can return either a Descompuesto from that
                                 // budget or a DescompuestoPrecios, so isSearchParticular picks
                                 // the cast and which code field to read. In both cases the row's
                                 // element is treated as a Descompuesto.
                                 if (getSubpantalla().ModoPantalla == ModoPantalla.Mediciones)
                                 {
                                     using (FormSearchDescompuesto seardesco = new FormSearchDescompuesto(getSubpantalla().Obra, getSubpantalla().Presupuesto))
                                     {
                                         DialogResult dr = seardesco.ShowDialog();
                                         switch (dr)
                                         {
                                             case DialogResult.OK:
                                                 Descompuesto desc = (Descompuesto)nodo.Elemento;
                                                 if (seardesco.isSearchParticular())
                                                 {
                                                     Descompuesto descSel = (Descompuesto)seardesco.getSelectedObject();
                                                     e.Cell.Value = descSel.CodigoUnidadObra;
                                                     desc.IdBaseDatos = descSel.IdBaseDatos;
                                                 }
                                                 else
                                                 {
                                                     DescompuestoPrecios descSel = (DescompuestoPrecios)seardesco.getSelectedObject();
                                                     e.Cell.Value = descSel.Codigo;
                                                     desc.IdBaseDatos = descSel.IdBaseDatos;
                                                 }
                                                 // Leaving edit mode after setting the value commits
                                                 // the new code to the row right away, in the same
                                                 // way closing the form does.
                                                 getSubpantalla().GridManager.Grid.PerformAction(UltraGridAction.ExitEditMode);
                                                 break;
                                         }
                                     }
                                 }
                                 else
                                 {
                                     // In price mode only DescompuestoPrecios items are searched,
                                     // in the subpantalla's MaestroPrecios database.
                                     using (FormSearchDescompuesto seardesco = new FormSearchDescompuesto(getSubpantalla().MaestroPrecios))
                                     {
                                         DialogResult dr = seardesco.ShowDialog();
                                         switch (dr)
                                         {
                                             case DialogResult.OK:
                                                 DescompuestoPrecios descSel = (DescompuestoPrecios)seardesco.getSelectedObject();
                                                 e.Cell.Value = descSel.Codigo;
                                                 ((DescompuestoPrecios)nodo.Elemento).IdBaseDatos = descSel.IdBaseDatos;
                                                 getSubpantalla().GridManager.Grid.PerformAction(UltraGridAction.ExitEditMode);
                                                 break;
                                         }
                                     }
                                 }
                                 break;
                             case COL_UNIDAD_MEDIDA:
                                 using (UnidadMedidaSearchForm sUM = new UnidadMedidaSearchForm())
                                 {
                                     DialogResult dialogResult = sUM.ShowDialog();
                                     switch (dialogResult)
                                     {
                                         case DialogResult.OK:
                                             e.Cell.Value = sUM.getSelectedRow()[0];
                                             break;
                                     }
                                 }
                                 break;
                             case COL_UNIDADES:
                                 // Keeps the cell's current value in CellOldValue on the
                                 // subpantalla when the units button is pressed.
                                 getSubpantalla().CellOldValue = e.Cell.Value;
                                 break;
                             case COL_PRECIO_COSTO:
                                 MessageBox.Show("Deshacer Partida");
                                 break;
                         }
                         break;
                     // Unit rows follow the same pattern as partidas, using the unit search. In
                     // Mediciones mode the result may be a Unitario or a UnitarioPrecios, and
                     // either one writes its Codigo and IdBaseDatos.
                     case TipoNodoPres.Unitario:
                     case TipoNodoPres.UnitarioPrecio:
                         switch (e.Cell.Column.Key)
                         {
                             case COL_CODIGO:
                                 if (getSubpantalla().ModoPantalla == ModoPantalla.Mediciones)
                                 {
                                     using (FormSearchUnitario seardesco = new FormSearchUnitario(getSubpantalla().Obra, getSubpantalla().Presupuesto))
                                     {
                                         DialogResult dr = seardesco.ShowDialog();
                                         switch (dr)
                                         {
                                             case DialogResult.OK:
                                                 Unitario unit = (Unitario)nodo.Elemento;
                                                 if (seardesco.isSearchParticular())
                                                 {
                                                     Unitario unitSel = (Unitario)seardesco.getSelectedObject();
                                                     e.Cell.Value = unitSel.Codigo;
                                                     unit.IdBaseDatos = unitSel.IdBaseDatos;
                                                 }
                                                 else
                                                 {
                                                     UnitarioPrecios unitSel = (UnitarioPrecios)seardesco.getSelectedObject();
                                                     e.Cell.Value = unitSel.Codigo;
                                                     unit.IdBaseDatos = unitSel.IdBaseDatos;
                                                 }
                                                 getSubpantalla().GridManager.Grid.PerformAction(UltraGridAction.ExitEditMode);
                                                 break;
                                         }
                                     }
                                 }
                                 else
                                 {
                                     using (FormSearchUnitario seardesco = new FormSearchUnitario(getSubpantalla().MaestroPrecios))
                                     {
                                         DialogResult dr = seardesco.ShowDialog();
                                         switch (dr)
                                         {
                                             case DialogResult.OK:
                                                 UnitarioPrecios unitSel = (UnitarioPrecios)seardesco.getSelectedObject();
                                                 e.Cell.Value = unitSel.Codigo;
                                                 ((UnitarioPrecios)nodo.Elemento).IdBaseDatos = unitSel.IdBaseDatos;
                                                 getSubpantalla().GridManager.Grid.PerformAction(UltraGridAction.ExitEditMode);
                                                 break;
                                         }
                                     }
                                 }
                                 break;
                             // The unit of measure is taken from the first column of the row
                             // chosen in the search form.
                             case COL_UNIDAD_MEDIDA:
                                 using (UnidadMedidaSearchForm sUM = new UnidadMedidaSearchForm())
                                 {
                                     DialogResult dialogResult = sUM.ShowDialog();
                                     switch (dialogResult)
                                     {
                                         case DialogResult.OK:
                                             e.Cell.Value = sUM.getSelectedRow()[0];
                                             break;
                                     }
                                 }
                                 break;
                         }
                         break;                         
                }
             }
        }
    }
}
