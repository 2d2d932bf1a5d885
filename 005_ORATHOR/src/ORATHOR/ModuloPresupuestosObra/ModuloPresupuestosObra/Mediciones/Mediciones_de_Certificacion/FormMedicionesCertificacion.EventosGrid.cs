/*
 * Handles the grid events and toolbar commands of the certification-measurement form. The commands
 * open, delete, adjust, synchronise, print and finalise a certification of a budget. Grid events
 * move down the budget tree by double-click and fill the certification, production and project
 * line panes for the active chapter row. A right-click menu is enabled according to which of those
 * panes are visible. The handlers share form state: sCodigoObra, sCodigoPresupuesto,
 * iCodigoCertificacion, fecha, objPadreActual and oCellOldValue. AbrirPresupuesto fills that
 * state, and HojaFinal and imprimirConPrecio show a message instead of running while sCodigoObra
 * is null or empty.
 */
#region USING

using System;
using System.IO;
using System.Windows.Forms;
using System.Resources;
using System.Drawing;
using System.Diagnostics;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win;
using Microsoft.Win32;
using Zalvovex.WinForms.Util;
using VelvoRia.Core;
using VelvoRia.Core.Util;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.PresupuestosObra.Mediciones;
using GarlaVan;
using Zalvovex.Interfaces.Util;
using VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos;
using WelriTor;
using Orathor.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Certificacion;
using Zalvovex.BusinessUtils;

#endregion // USING

namespace ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Certificacion
{
    public partial class FormMedicionesCertificacion : FormKey, IScreenId
    {
        /// <summary>
        /// Saves the active cell's value into the shared oCellOldValue when editing starts, so
        /// Grid_BeforeExitEditMode can compare against it and restore it. If sender or the active
        /// cell is null, the value from the previous edit is left in place.
        /// </summary>
        private void Grid_AfterEnterEditMode(object sender, EventArgs e)
        {
            if (sender != null)
            {
                UltraGrid objGrid = (UltraGrid)sender;
                UltraGridCell objCell = objGrid.ActiveCell;
                if (objCell != null)
                {
                    oCellOldValue = objCell.Value;
                }
            }
        }

        /// <summary>
        /// Checks the percentage and certified-units cells before edit mode ends, and puts the old
        /// value back if the new one is 10000 or more.
        /// </summary>
        private void Grid_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
        {
            try
            {
                // Copied at entry. It holds whatever Grid_AfterEnterEditMode stored for this cell.
                object vCellOldValue = oCellOldValue;
                UltraGridCell objCell = objGridMgr.Grid.ActiveCell;
                if (objCell != null)
                {
                    // The row's bound object is cast to NodoMedicionCertificacion. A row bound to
                    // another type throws here, and the catch below reports it.
                    NodoMedicionCertificacion objElementMedCert = (NodoMedicionCertificacion)objCell.Row.ListObject;
                    if (objElementMedCert != null)
                    {
                        switch (objCell.Column.Key)
                        {
                            // Both columns share the same 10000 limit, even though the message
                            // speaks only of the percentage.
                            case COL_MEDIDAS_PORCENTAJE:
                            case COL_MEDIDAS_CERTIFICADAS:
                                // This unboxing cast needs the saved value to be a boxed decimal.
                                // Null throws NullReferenceException and any other type throws
                                // InvalidCastException, and both go to the catch.
                                decimal dPorcentajeOld = (decimal)vCellOldValue;
                                decimal dPorcentaje = 0;
                                // Empty text counts as 0. Other text is parsed by
                                // Convert.ToDecimal with the current culture, and non-numeric text
                                // throws FormatException.
                                if (objCell.Text != "")
                                {
                                    dPorcentaje = Convert.ToDecimal(objCell.Text);
                                }
                                if (dPorcentaje != dPorcentajeOld)
                                {
                                    // Example: old value 50, typed 10000, so the message appears
                                    // and the cell returns to 50. Typing 9999.99 is kept.
                                    if (dPorcentaje >= 10000)
                                    {
                                        ZalvovexMessageBox.Show("El porcentaje de Unidades a Certificar sobre Unidades Proyectadas no puede ser superior a 9.999,99%", "Información", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Informacion);
                                        // The cell is restored and the row refreshed instead of
                                        // cancelling the exit, so edit mode still ends.
                                        objCell.Value = dPorcentajeOld;
                                        objCell.Row.Refresh();
                                    }
                                }
                                break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions appear in a non-modal FormException window, and edit mode still ends.
                FormException ca = new FormException(ex);
                ca.Show();              
            }
        }

        #region Eventos de la grid
        /// <summary>
        /// Runs for each row as the grid initialises it. Rows with a null ListObject get neither
        /// appearance nor cell setup.
        /// </summary>
        private void Grid_InitializeRow(object sender, InitializeRowEventArgs e) 
        {
            if (e.Row.ListObject != null)
            {
                InitializeRowAppeareance(e.Row);
                this.InicializarCeldas(e.Row);
            }
        }

        /// <summary>
        /// A double-click on a node that is neither Descompuesto nor Capitulo moves one level down
        /// the tree. Other nodes open the detail panes, and the line panes are then filled from the
        /// active row when it is a chapter.
        /// </summary>
        private void Grid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            try{
                NodoMedicionCertificacion objPresupuestoElement = (NodoMedicionCertificacion)e.Row.ListObject;
                // Nothing happens while the grid manager reports a data error.
                if (!this.objGridMgr.HasDataError && objPresupuestoElement != null)
                {
                    int iNivelProfundidadAcumulado;
                    // Recorded as the last work unit for both branches.
                    objUlitmaUnidadObra = objPresupuestoElement;
                    if (objPresupuestoElement.ElementoPresupuesto.TipoNodo != TipoNodoPres.Descompuesto && objPresupuestoElement.ElementoPresupuesto.TipoNodo != TipoNodoPres.Capitulo)
                    {
                        // Post-increment: the child takes the parent's value from before the
                        // increment, and the parent's own value goes up by one. Example: parent at
                        // 2 gives child 2 and leaves the parent at 3.
                        iNivelProfundidadAcumulado = objPadreActual.ElementoPresupuesto.NivelProfundidadNavegacion++;
                        objPresupuestoElement.ElementoPresupuesto.NivelProfundidadNavegacion = iNivelProfundidadAcumulado;
                        // objPadreActual changes before the level button and child load. Refrescar
                        // and the adjust commands later use it as the current level.
                        objPadreActual = objPresupuestoElement;
                        this.InsertarBotonNivel(objPresupuestoElement);
                        this.LeerNodosHijos(objPresupuestoElement);
                    }
                    else
                    {
                        // Opens the main detail area and the certification and secondary panes,
                        // and records their state in the flags that Grid_AfterRowActivate checks.
                        this.objsplitContainerPrincipal.Panel2Collapsed = false;
                        this.PanelLineasCertificacionColapsado = false;
                        this.objsplitContainerSecundario.Panel2Collapsed = false;
                        if (presupuestosIguales)
                        {
                            this.PanelLineasProduccionColapsado = false;
                            // With matching budgets three panes share the width, with no
                            // production pane two. Example: a width of 900 puts the splitter at
                            // 300 with matching budgets and at 450 without.
                            this.objsplitContainerSecundario.SplitterDistance = this.Width / 3;
                        }
                        else
                        {
                            this.PanelLineasProduccionColapsado = true;
                            this.objsplitContainerSecundario.SplitterDistance = this.Width / 2;
                        }
                        this.PanelLineasProyectoColapsado = false;                   
                    }
                    // This second step reads the grid's active row again, not the double-clicked
                    // node.
                    if (objUserControl.Grid.ActiveRow != null)
                    {
                        objPresupuestoElement = (NodoMedicionCertificacion)objUserControl.Grid.ActiveRow.ListObject;
                        // Line panes are loaded only for a chapter row while the detail area is
                        // open. Any other row collapses the detail area.
                        if (objPresupuestoElement.ElementoPresupuesto.TipoNodo == TipoNodoPres.Capitulo && !this.objsplitContainerPrincipal.Panel2Collapsed)
                        {
                            objMedCerti = objPresupuestoElement.ElementoMedicionCertificacion;
                            // Line loads use the quantity digit count as their precision.
                            iPrecision = iDigitosCantidad;
                            objshmTituloMedCert.Text = "Mediciones de Certificación: ";
                            objshmTituloMedCert.Text += "[" + objMedCerti.Descompuesto + "] " + objMedCerti.Descripcion;
                            LoadLineasMedicionCertificacion();
                            // Production lines exist only when the budgets match, and the title is
                            // built after LoadLineasMedicionProduccion from objMedProdu.Fecha.
                            if (presupuestosIguales)
                            {
                                LoadLineasMedicionProduccion();
                                objshmTituloMedProd.Text = "Mediciones de Producción: ";
                                objshmTituloMedProd.Text += objMedProdu.Fecha.ToShortDateString() + " [" + objMedCerti.Descompuesto + "] " + objMedCerti.Descripcion;
                            }
                            objshmTituloMedProy.Text = "Mediciones de Proyecto: ";
                            objshmTituloMedProy.Text += "[" + objMedCerti.Descompuesto + "] " + objMedCerti.Descripcion;
                            LoadLineasMedicionProyecto();
                        }
                        else
                        {
                            this.objsplitContainerPrincipal.Panel2Collapsed = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FormException ca = new FormException(ex);
                ca.Show();
            }
        }

        /// <summary>
        /// A cell button opens a rich-text editor with the long description, but only on a chapter
        /// row and only for the "Descripcion" column. Errors are shown in a modal FormException.
        /// </summary>
        private void objGridMgr_ManagedClickCellButton(object sender, GridManagedClickCellButonEventArgs e)
        {
            try
            {
                NodoMedicionCertificacion objPresupuestoElement = (NodoMedicionCertificacion)e.BaseEvent.Cell.Row.ListObject;
                TipoNodoPres iTipoNodo = objPresupuestoElement.ElementoPresupuesto.TipoNodo;
                switch (iTipoNodo)
                {
                    case TipoNodoPres.Capitulo:
                        // For chapter nodes the budget element is cast to Descompuesto. Any other
                        // element type throws, and the catch reports it.
                        Descompuesto objDescomp = (Descompuesto)objPresupuestoElement.ElementoPresupuesto.Elemento;
                        string s = e.BaseEvent.Cell.Column.Key;
                        switch (s)
                        {
                            case "Descripcion":
                                TextObject objTextDescomp = new TextObject();
                                objTextDescomp.FormattedText = objDescomp.DescripcionLarga;
                                // The editor is shown modally in edit mode and disposed when the
                                // using block ends.
                                using (FormRichTextAndRibbon objEditor = new FormRichTextAndRibbon("Descripción enriquecida de un Descompuesto", objTextDescomp))
                                {
                                    objEditor.EditMode = true;
                                    objEditor.ShowDialog();
                                }
                                break;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                FormException ca = new FormException(ex);
                ca.ShowDialog();
            }
        }

        /// <summary>
        /// Refreshes the line panes when another row becomes active. It works like the second step
        /// of Grid_DoubleClickRow, but it loads only panes whose collapsed flag is false.
        /// </summary>
        private void Grid_AfterRowActivate(object sender, EventArgs e)
        {
            NodoMedicionCertificacion objPresupuestoElement = null;
            // ActiveRow is read without a null check, unlike Grid_DoubleClickRow.
            objPresupuestoElement = (NodoMedicionCertificacion)objUserControl.Grid.ActiveRow.ListObject;
            if (!this.objGridMgr.HasDataError && objPresupuestoElement != null)
            {
                if (objPresupuestoElement.ElementoPresupuesto.TipoNodo == TipoNodoPres.Capitulo)
                {
                    // Nothing loads while the main detail area is collapsed, so moving between
                    // rows with it closed costs no line queries.
                    if (!this.objsplitContainerPrincipal.Panel2Collapsed)
                    {
                        objMedCerti = objPresupuestoElement.ElementoMedicionCertificacion;
                        iPrecision = iDigitosCantidad;
                        if (!this.PanelLineasCertificacionColapsado)
                        {
                            objshmTituloMedCert.Text = "Mediciones de Certificación: ";
                            objshmTituloMedCert.Text += "[" + objMedCerti.Descompuesto + "] " + objMedCerti.Descripcion;
                            LoadLineasMedicionCertificacion();
                        }
                        // The production pane is skipped unless the budgets match, whatever its
                        // collapsed flag says.
                        if (presupuestosIguales)
                        {
                            if (!this.PanelLineasProduccionColapsado)
                            {
                                LoadLineasMedicionProduccion();
                                objshmTituloMedProd.Text = "Mediciones de Producción: ";
                                objshmTituloMedProd.Text += objMedProdu.Fecha.ToShortDateString() + " [" + objMedCerti.Descompuesto + "] " + objMedCerti.Descripcion;
                            }
                        }
                        if (!this.PanelLineasProyectoColapsado)
                        {
                            objshmTituloMedProy.Text = "Mediciones de Proyecto: ";
                            objshmTituloMedProy.Text += "[" + objMedCerti.Descompuesto + "] " + objMedCerti.Descripcion;
                            LoadLineasMedicionProyecto();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// On right-click, selects the row under the cursor and shows the context menu. An item is
        /// greyed out when its pane is already open, and every item is enabled while the detail
        /// area is closed.
        /// </summary>
        private void Grid_MouseUp(object sender, MouseEventArgs e)
        {
            ZalvovexWinGrid objGrid = (ZalvovexWinGrid)sender;
            Point objCursorPos = new Point(e.X, e.Y);
            // Hit-tests the mouse position to find the cell or row under it. A click on empty grid
            // space does nothing.
            UIElement objUIElementHasText = objGrid.DisplayLayout.UIElement.ElementFromPoint(objCursorPos);
            UltraGridCell objUltraCell = null;
            UltraGridRow objUltraRow = null;
            // The menu is rebuilt before the hit test, so the Enabled changes below start from
            // whatever CrearContextMenu sets.
            this.CrearContextMenu();
            NodoMedicionCertificacion objPresupuestoElement = null;

            if (objUIElementHasText != null)
            {
                objUltraCell = (UltraGridCell)objUIElementHasText.GetContext(typeof(UltraGridCell));
                objUltraRow = (UltraGridRow)objUIElementHasText.GetContext(typeof(UltraGridRow));
                if ((objUltraCell != null || objUltraRow != null))
                {
                    // Selection is cleared for any mouse button once a cell or row is hit, but
                    // only the right button goes on.
                    objGrid.Selected.Rows.Clear();
                    switch (e.Button)
                    {
                        case MouseButtons.Right:
                            if (objUltraRow != null)
                            {
                                objUltraRow.Activate();
                                objUltraRow.Selected = true;
                            }
                            // Reads the grid's active row after the activation above. A hit on a
                            // cell with no row context uses the row that was already active.
                            objPresupuestoElement = (NodoMedicionCertificacion)objGrid.ActiveRow.ListObject;
                            // Menu items are enabled from the pane state only for chapter rows.
                            // Any other row, or a missing menu, goes to the else branch, which
                            // disables them.
                            if (this.objContextMenu != null && objPresupuestoElement.ElementoPresupuesto.TipoNodo == TipoNodoPres.Capitulo)
                            {
                                if (!objsplitContainerSecundario.Panel1Collapsed)
                                {
                                    this.objContextMenu.Items[0].Enabled = false;
                                }
                                if (presupuestosIguales)
                                {
                                    // Item 1 depends on both the inner container's first pane and
                                    // the outer container's second pane being visible.
                                    if (!objsplitContainerSecundario2.Panel1Collapsed && !objsplitContainerSecundario.Panel2Collapsed)
                                    {
                                        this.objContextMenu.Items[1].Enabled = false;
                                    }
                                    if (!objsplitContainerSecundario2.Panel2Collapsed && !objsplitContainerSecundario.Panel2Collapsed)
                                    {
                                        this.objContextMenu.Items[2].Enabled = false;
                                    }
                                    // A closed detail area overrides the checks above and enables
                                    // all three items.
                                    if (objsplitContainerPrincipal.Panel2Collapsed)
                                    {
                                        this.objContextMenu.Items[0].Enabled = true;
                                        this.objContextMenu.Items[1].Enabled = true;
                                        this.objContextMenu.Items[2].Enabled = true;
                                    }
                                }
                                else
                                {
                                    // Without matching budgets the code uses only items 0 and 1.
                                    // Item 1 here follows the inner container's second pane.
                                    if (!objsplitContainerSecundario2.Panel2Collapsed && !objsplitContainerSecundario.Panel2Collapsed)
                                    {
                                        this.objContextMenu.Items[1].Enabled = false;
                                    }
                                    if (objsplitContainerPrincipal.Panel2Collapsed)
                                    {
                                        this.objContextMenu.Items[0].Enabled = true;
                                        this.objContextMenu.Items[1].Enabled = true;
                                    }
                                }
                            }
                            else
                            {
                                this.objContextMenu.Items[0].Enabled = false;
                                this.objContextMenu.Items[1].Enabled = false;
                                // Items[2] is used only when the budgets match.
                                if (presupuestosIguales)
                                {
                                    this.objContextMenu.Items[2].Enabled = false;
                                }
                            }
                            // Shown at the mouse point, relative to the managed grid.
                            this.objContextMenu.Show(this.objGridMgr.Grid, objCursorPos);
                            break;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Resets the loaded budget codes, the navigation position and the node history. Afterwards
        /// the checks on sCodigoObra treat the form as having no budget.
        /// </summary>
        public void Clear()
        {
            this.sCodigoObra = string.Empty;
            this.sCodigoPresupuesto = string.Empty;
            objPadreActual = null;
            objUlitmaUnidadObra = null;
            this.objListaNodos = null;
            objHistorialNodos.Clear();
        }

        /// <summary>
        /// Picks a certification in the search form and, for a new measurement, writes its lines
        /// and final sheet. It then loads the budget tree and enables the toolbar commands.
        /// </summary>
        private void AbrirPresupuesto()
        {
            using (FormSearchMedicionesCertificacion objFormSearch = new FormSearchMedicionesCertificacion())
            {
                if (objFormSearch.ShowDialog() == DialogResult.OK)
                {
                    // The previous budget's state is cleared only after the user confirms with OK.
                    // Cancelling keeps the current budget.
                    Clear();
                    // Selection slot 5 holds the certification number. It is shown in the title
                    // and passed to every write call, and non-numeric text throws FormatException
                    // here.
                    int iCodigoCertif = Convert.ToInt32(objFormSearch.getSelection()[5]);
                    DateTime dateTimeProd;

                    // Existing measurements skip every write and only parse the date.
                    if (objFormSearch.getNuevaMedicion())
                    {
                        if (objFormSearch.getPresupuestosIguales())
                        {
                            if (objFormSearch.getPrimeraMedicion())
                            {
                                // The first measurement on matching budgets is copied from
                                // production when the user chose a production measurement.
                                // Otherwise it is written new.
                                if (objFormSearch.getSeleccionMedicionProducion())
                                {
                                    dateTimeProd = DateTime.Parse(objFormSearch.getSelection()[4]);
                                    // The production date [6] and the certification date [4] are
                                    // passed, as in the later-certification call.
                                    this.getCore().writeMedicionesCertificacionByProduccion(objFormSearch.getSelection()[0], objFormSearch.getSelection()[1], iCodigoCertif, DateTime.Parse(objFormSearch.getSelection()[6]), dateTimeProd);
                                    // A first measurement always gets
                                    // writePrimeraHojaFinalCertificacion, and later ones
                                    // writeNuevaHojaFinalCertificacion.
                                    this.getCore().writePrimeraHojaFinalCertificacion(objFormSearch.getSelection()[0], objFormSearch.getSelection()[1], iCodigoCertif);
                                }
                                else
                                {
                                    dateTimeProd = DateTime.Parse(objFormSearch.getSelection()[4]);
                                    this.getCore().writeNewMedicionesCertificacion(objFormSearch.getSelection()[0], objFormSearch.getSelection()[1], iCodigoCertif, dateTimeProd);
                                    this.getCore().writePrimeraHojaFinalCertificacion(objFormSearch.getSelection()[0], objFormSearch.getSelection()[1], iCodigoCertif);
                                }
                            }
                            else
                            {
                                // For a later certification on matching budgets, both the
                                // production date [6] and the certification date [4] are passed.
                                // This branch leaves dateTimeProd at the certification date, and
                                // that is the date CargarDatosPresupuesto receives below.
                                dateTimeProd = DateTime.Parse(objFormSearch.getSelection()[4]);
                                this.getCore().writeMedicionesCertificacionByProduccion(objFormSearch.getSelection()[0], objFormSearch.getSelection()[1], iCodigoCertif, DateTime.Parse(objFormSearch.getSelection()[6]), dateTimeProd);
                                this.getCore().writeNuevaHojaFinalCertificacion(objFormSearch.getSelection()[0], objFormSearch.getSelection()[1], iCodigoCertif);
                            }
                        }
                        else
                        {
                            // Without matching budgets the date in slot 4 is used for both the
                            // first and the later measurement.
                            dateTimeProd = DateTime.Parse(objFormSearch.getSelection()[4]);
                            if (objFormSearch.getPrimeraMedicion())
                            {
                                this.getCore().writeNewMedicionesCertificacion(objFormSearch.getSelection()[0], objFormSearch.getSelection()[1], iCodigoCertif, dateTimeProd);
                                this.getCore().writePrimeraHojaFinalCertificacion(objFormSearch.getSelection()[0], objFormSearch.getSelection()[1], iCodigoCertif);
                            }
                            else
                            {
                                // A later measurement on differing budgets is built from an
                                // earlier certification, using the integer in selection slot 7.
                                this.getCore().writeMedicionesCertificacionByCertificacion(objFormSearch.getSelection()[0], objFormSearch.getSelection()[1], iCodigoCertif, dateTimeProd, Convert.ToInt32(objFormSearch.getSelection()[7]));
                                this.getCore().writeNuevaHojaFinalCertificacion(objFormSearch.getSelection()[0], objFormSearch.getSelection()[1], iCodigoCertif);
                            }
                        }
                        // Totals are recalculated once, after whichever write path ran, with the
                        // sales calculation digits.
                        this.getCore().updateTotalesHojaFinalCertificacion(objFormSearch.getSelection()[0], objFormSearch.getSelection()[1], iCodigoCertif, iDigitosCalculoVenta);
                    }
                    else
                    {
                        dateTimeProd = DateTime.Parse(objFormSearch.getSelection()[4]);
                    }

                    // The tree loads with the date chosen above, and slots 0 and 1 are the work
                    // and budget codes.
                    NodoMedicionCertificacion objPresupuestoElement = CargarDatosPresupuesto(objFormSearch.getSelection()[0], objFormSearch.getSelection()[1], dateTimeProd, iCodigoCertif);
                    string sTextoBarra = string.Empty;
                    // The title uses the form's fecha field, read after CargarDatosPresupuesto,
                    // together with the currency for the work and budget.
                    sTextoBarra = "Obra " + objFormSearch.getSelection()[0] + " " + objFormSearch.getSelection()[2] + ", . Presupuesto " + objFormSearch.getSelection()[1] + ", Certificación Nº " + objFormSearch.getSelection()[5] + ", " + fecha.ToShortDateString() + " " + this.ConsigueMoneda(objFormSearch.getSelection()[0], objFormSearch.getSelection()[1]);
                    objUserControl.TextTitulo.Text = sTextoBarra;
                    // The root node's level button goes in before the root nodes are read.
                    this.InsertarBotonNivel(objPresupuestoElement);
                    this.LeerNodosRaiz();
                    // Eliminar turns the first four of these commands back off, but not
                    // GenerarCertificacion or Imprimir.
                    objUserControl.ToolBarComandos.Tools["Refrescar"].SharedProps.Enabled = true;
                    objUserControl.ToolBarComandos.Tools["HojaFinal"].SharedProps.Enabled = true;
                    objUserControl.ToolBarComandos.Tools["RECALCULAR_TOT"].SharedProps.Enabled = true;
                    objUserControl.ToolBarComandos.Tools["AJUSTAR_MEDICION"].SharedProps.Enabled = true;
                    objUserControl.ToolBarComandos.Tools["GenerarCertificacion"].SharedProps.Enabled = true;
                    objUserControl.ToolBarComandos.Tools["Imprimir"].SharedProps.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Reloads the current level: the children of objPadreActual if it has a parent, or the
        /// root list if it does not. Nothing happens when objPadreActual is null.
        /// </summary>
        private void Refrescar()
        {
            if (objPadreActual != null)
            {
                if (objPadreActual.Padre != null)
                {
                    this.LeerNodosHijos(this.objPadreActual);
                }
                else
                {
                    this.LeerNodosRaiz();
                }
            }
        }

        private void Imprimir()
        {
        }

        /// <summary>
        /// Writes a report file and opens it with the program registered for its extension, but
        /// only once a work code is loaded.
        /// </summary>
        private void imprimirConPrecio(int nivelInf, int codPlantilla, ConvertFileFormat format, string nombreFile)
        {
            if (this.sCodigoObra != null && this.sCodigoObra != string.Empty)
            {
                try
                {
                    DirectoryInfo appDataPath = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
                    // The file goes to ZALVOVEX\Temp under the parent of the roaming AppData
                    // folder. Its name is nombreFile, with the format's ToString as the extension.
                    string sNombre = appDataPath.Parent.FullName + "\\ZALVOVEX\\Temp\\" + nombreFile + "." + format;

                    // nivelInf 0 produces the final-sheet report, and any other value runs the
                    // measurement template codPlantilla.
                    if (nivelInf == 0)
                    {
                        this.getCore().HojaFinalCertificacion(sCodigoObra, sCodigoPresupuesto, codPlantilla, format, ActionOnReturnReport.Ver, sNombre, iCodigoCertificacion, fecha);
                    }
                    else
                    {
                        this.getCore().EjecutarPlantillaMedicionesCertificacion(sCodigoObra, sCodigoPresupuesto, codPlantilla, iCodigoCertificacion, fecha, format, ActionOnReturnReport.Ver, sNombre);
                    }

                    // The file is opened only if the report call left it on disk.
                    if (File.Exists(sNombre))
                    {
                        Process.Start(sNombre);
                    }
                }
                catch (IOException)
                {
                    // An IOException, such as a file still open from an earlier print, only
                    // produces this message. Nothing is retried in code.
                    ZalvovexMessageBox.Show("Existe un documento abierto con el mismo nombre.\nPor favor ciérrelo y haga click en Aceptar para intntarlo nuevamente", "No es posible crear el documento", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Informacion);
                }
            }
            else
            {
                ZalvovexMessageBox.Show(Regionalizar.traducirTexto(SELECCIONE_PRES), Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Informacion);
            }
        }

        /// <summary>
        /// Opens the final-sheet dialog modally for the loaded certification. Without a work code
        /// it shows a message instead.
        /// </summary>
        private void HojaFinal()
        {
            if (this.sCodigoObra != null && this.sCodigoObra != string.Empty)
            {
                string codigoObra = this.sCodigoObra;
                string codigoPresupuesto = this.sCodigoPresupuesto;
                using (FormHojaFinalCertificacion objForm = new FormHojaFinalCertificacion(codigoObra, codigoPresupuesto, this.iCodigoCertificacion, this.iDigitosCalculoVenta))
                {
                    // Totals are recalculated after the dialog object is built but before it is
                    // shown.
                    this.getCore().updateTotalesHojaFinalCertificacion(sCodigoObra, sCodigoPresupuesto, iCodigoCertificacion, iDigitosCalculoVenta);
                    objForm.ShowDialog();
                }
            }
            else
            {
                ZalvovexMessageBox.Show(Regionalizar.traducirTexto("Selecciona un presupuesto primero"), Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Informacion);
            }
        }

        /// <summary>
        /// Deletes the loaded certification only if it is the latest one for the work and budget.
        /// Otherwise, or when there is none, a message is shown.
        /// </summary>
        private void Eliminar()
        {
            MedicionCertificacion objMedCertCab = this.getCore().getUltimaMedicionCertificacionCabecera(this.sCodigoObra, this.sCodigoPresupuesto);
            // The loaded number must equal the latest header's Codigo, so older certifications
            // cannot be removed while later ones exist.
            if (objMedCertCab != null && this.iCodigoCertificacion == objMedCertCab.Codigo)
            {
                if (ZalvovexMessageBox.Show("“¿Confirma la eliminación de la Medición de Certificación?", "Información", ZalvovexMessageBox.ZalvovexButtons.SiNo, ZalvovexMessageBox.ZalvovexIcon.Pregunta) == DialogResult.Yes)
                {
                    // Lines, measurement, header and final sheet are deleted in that order.
                    this.getCore().deleteLineasMedicionCertificacion(sCodigoObra, sCodigoPresupuesto, iCodigoCertificacion);
                    this.getCore().deleteMedicionCertificacion(sCodigoObra, sCodigoPresupuesto, iCodigoCertificacion);
                    this.getCore().deleteMedicionCertificacionCabecera(sCodigoObra, sCodigoPresupuesto, iCodigoCertificacion);
                    this.getCore().deleteHojaFinalCertificacion(sCodigoObra, sCodigoPresupuesto, iCodigoCertificacion);
                    // The form is then reset: the detail area collapses, the title clears and an
                    // empty budget loads with empty codes, DateTime.MinValue and certification 0.
                    objsplitContainerPrincipal.Panel2Collapsed = true;
                    objUserControl.TextTitulo.Text = "";
                    CargarDatosPresupuesto("", "", DateTime.MinValue, 0);
                    objUserControl.ToolBarsNiveles.Tools.Clear();
                    // After the tree reset, this refresh reloads the root list, or does nothing if
                    // no parent is set.
                    this.Refrescar();
                    objUserControl.ToolBarComandos.Tools["Refrescar"].SharedProps.Enabled = false;
                    objUserControl.ToolBarComandos.Tools["HojaFinal"].SharedProps.Enabled = false;
                    objUserControl.ToolBarComandos.Tools["RECALCULAR_TOT"].SharedProps.Enabled = false;
                    objUserControl.ToolBarComandos.Tools["AJUSTAR_MEDICION"].SharedProps.Enabled = false;
                }
            }
            else 
            {
                ZalvovexMessageBox.Show("Esta Medición de Certificación no es la última, por lo tanto no podrá ser eliminada", "Información", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Informacion);
            }
        }

        /// <summary>
        /// Scales the whole certification by the percentage from the adjust dialog, then reloads
        /// the current level.
        /// </summary>
        private void AjustarMedicionPorPorcentaje()
        {
            using (Orathor.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Produccion.FormAjustePorcentaje objFormAjustePorcentaje = new Orathor.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Produccion.FormAjustePorcentaje("Toda la Medición"))
            {
                // Runs only on OK and when a node list is loaded. Convert.ToDecimal throws if
                // selection slot 0 is not numeric.
                if (objFormAjustePorcentaje.ShowDialog() == DialogResult.OK && this.objListaNodos != null)
                {
                    this.getCore().ajusteMedicionesCertificacionByPorcentaje(this.sCodigoObra, this.sCodigoPresupuesto, this.iCodigoCertificacion, Convert.ToDecimal(objFormAjustePorcentaje.getSelection()[0]));
                    this.Refrescar();
                }
            }
        }

        /// <summary>
        /// Scales only the current level, identified by objPadreActual.Codigo, so a current parent
        /// node is also required.
        /// </summary>
        private void AjustarMedicionPorPorcentajeNivelActual()
        {
            using (Orathor.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Produccion.FormAjustePorcentaje objFormAjustePorcentaje = new Orathor.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Produccion.FormAjustePorcentaje("Nivel Actual"))
            {
                if (objFormAjustePorcentaje.ShowDialog() == DialogResult.OK && this.objListaNodos != null && this.objPadreActual != null)
                {
                    this.getCore().ajusteMedicionesCertificacionByPorcentajeNivelActual(this.sCodigoObra, this.sCodigoPresupuesto, this.iCodigoCertificacion, Convert.ToDecimal(objFormAjustePorcentaje.getSelection()[0]), this.objPadreActual.Codigo);
                    this.Refrescar();
                }
            }
        }

        /// <summary>
        /// Scales the current level and everything below it, with the same checks as the
        /// current-level variant.
        /// </summary>
        private void AjustarMedicionPorPorcentajeNivelActualeInferiores()
        {
            using (Orathor.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Produccion.FormAjustePorcentaje objFormAjustePorcentaje = new Orathor.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Produccion.FormAjustePorcentaje("Nivel Actual e Inferiores"))
            {
                if (objFormAjustePorcentaje.ShowDialog() == DialogResult.OK && this.objListaNodos != null && this.objPadreActual != null)
                {
                    this.getCore().ajusteMedicionesCertificacionByPorcentajeNivelActualeInferiores(this.sCodigoObra, this.sCodigoPresupuesto, this.iCodigoCertificacion, Convert.ToDecimal(objFormAjustePorcentaje.getSelection()[0]), this.objPadreActual.Codigo);
                    this.Refrescar();
                }
            }
        }

        /// <summary>
        /// Synchronises the certification with the budget without asking first. Only the
        /// final-sheet rebuild needs a Yes.
        /// </summary>
        private void SincronizarConPresupuesto()
        {
            this.getCore().sincronizarMedicionCertificacionConPresupuesto(this.sCodigoObra, this.sCodigoPresupuesto, this.iCodigoCertificacion, this.fecha);
            if (ZalvovexMessageBox.Show("¿Desea sincronizar también la Hoja Final?", "Información", ZalvovexMessageBox.ZalvovexButtons.SiNo, ZalvovexMessageBox.ZalvovexIcon.Pregunta) == DialogResult.Yes)
            {
                // The final sheet is deleted and written again with
                // writePrimeraHojaFinalCertificacion, whatever the certification number.
                this.getCore().deleteHojaFinalCertificacion(this.sCodigoObra, this.sCodigoPresupuesto, this.iCodigoCertificacion);
                this.getCore().writePrimeraHojaFinalCertificacion(this.sCodigoObra, this.sCodigoPresupuesto, this.iCodigoCertificacion);
            }
        }

        /// <summary>
        /// Recalculates the final-sheet totals, reads the certification header and shows it in a
        /// non-modal window.
        /// </summary>
        private void GenerarCertificacion()
        {
            this.getCore().updateTotalesHojaFinalCertificacion(this.sCodigoObra, this.sCodigoPresupuesto, this.iCodigoCertificacion, iDigitosCalculoVenta);
            MedicionCertificacion objMedCert = this.getCore().createMedicionCertificacion();
            // The header read here replaces the object returned by createMedicionCertificacion.
            objMedCert = this.getCore().readMedicionCertificacionCabecera(this.sCodigoObra, this.sCodigoPresupuesto, this.iCodigoCertificacion);
            FormCertificacionGenerada objCreate = new FormCertificacionGenerada(objMedCert);
            objCreate.Show();
        }
    }
}
