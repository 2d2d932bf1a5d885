/*
 * Loads a budget or price-master tree into the grid of the current sub-screen and configures its
 * columns, row editing, totals footer, layout and context menus. Every helper reaches the active
 * sub-screen through getSubpantalla(), which reads objSubPantallas at the shared index
 * iSubPActual, so the active sub-screen must be selected before anything else runs.
 * cargarDatosPresupuesto stores the work, budget and price-master keys and the decimal counts on
 * that sub-screen and builds its root node. mostrarNodosEnGrid then binds the nodes and formats
 * the sum footers with those decimal counts. inicializarCeldas sets each row's editing by node
 * type, and mostrarComponentes places up to four sub-screens on the form.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
// Presentación
using Zalvovex.WinForms.Util;
// Grid
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using VelvoRia.Core;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.PresupuestosObra.Precios;
using Imagenes = IxraRex;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos
{
    public partial class FormPresupuesto : FormKey, IScreenId
    {
        #region Métodos privados

        /// <summary>
        /// Binds the node list to the current sub-screen's grid and adds a sum footer under the
        /// sale total column and another under the cost total column. Each footer shows as many
        /// decimals as the matching DigitosCalculo value holds when this runs, so
        /// cargarDatosPresupuesto has to set those values for the same sub-screen first.
        /// </summary>
        private void mostrarNodosEnGrid(BusinessContainer<NodoPresupuesto> objListaNodos)
        {

            // The source is set before Start so the grid manager starts against the new list; the
            // header height of two lines is set on band 0 in between.
            getSubpantalla().GridManager.SetSource(objListaNodos);
            getSubpantalla().UserControlPresupuesto.Grid.DisplayLayout.Bands[0].ColHeaderLines = 2;
            getSubpantalla().GridManager.Start();

            // Activación del totalizador
            UltraGridBand objBand = getSubpantalla().UserControlPresupuesto.Grid.DisplayLayout.Bands[0];

            // Clearing first keeps repeated calls from stacking duplicate footers, and it fixes
            // the order used below: Summaries[0] is the sale sum and Summaries[1] is the cost sum.
            objBand.Summaries.Clear();

            UltraGridColumn colVenta = objBand.Columns[COL_TOTAL_VENTA];
            // The same column is passed as source and as position column, with
            // UseSummaryPositionColumn, so the sum appears directly under the values it adds up.
            objBand.Summaries.Add(
                SummaryType.Sum,
                null,
                colVenta,
                SummaryPosition.UseSummaryPositionColumn,
                colVenta);

            UltraGridColumn colCosto = objBand.Columns[COL_TOTAL_COSTO];
            objBand.Summaries.Add(
                SummaryType.Sum,
                null,
                colCosto,
                SummaryPosition.UseSummaryPositionColumn,
                colCosto);

            // These override settings apply to the whole layout, not just band 0: bold caption
            // font, footers at the bottom, and the caption row hidden so only the figures show.
            UltraGridOverride objOverride = getSubpantalla().UserControlPresupuesto.Grid.DisplayLayout.Override;
            objOverride.SummaryFooterCaptionAppearance.FontData.Bold = DefaultableBoolean.True;
            objOverride.SummaryDisplayArea = SummaryDisplayAreas.Bottom;
            objOverride.SummaryFooterCaptionVisible = DefaultableBoolean.False;


            // CurrentCulture supplies the group and decimal separators. For example,
            // DigitosCalculoVenta = 3 pads "" to "000" and gives "{0:##,##0.000}", so a sum of
            // 1234567.5 shows as 1,234,567.500 under en-US and 1.234.567,500 under es-ES.
            objBand.Summaries[0].DisplayFormatProvider = CultureInfo.CurrentCulture;
            // Convertir el número de decimales en formato de campo
            string sFormatDigits = string.Empty.PadLeft(getSubpantalla().DigitosCalculoVenta, '0');
            objBand.Summaries[0].DisplayFormat = "{0:##,##0." + sFormatDigits + "}";
            objBand.Summaries[0].Appearance.TextHAlign = HAlign.Right;

            // Convertir el número de decimales en formato de campo
            sFormatDigits = string.Empty.PadLeft(getSubpantalla().DigitosCalculoCosto, '0');
            // Same conversion for the cost footer, but it uses DigitosCalculoCosto, so the two
            // totals can show different numbers of decimals.
            objBand.Summaries[1].DisplayFormatProvider = CultureInfo.CurrentCulture;
            objBand.Summaries[1].DisplayFormat = "{0:##,##0." + sFormatDigits + "}";
            objBand.Summaries[1].Appearance.TextHAlign = HAlign.Right;

            // Refrescar el Grid para que se visualice correctamente el totalizador
            getSubpantalla().UserControlPresupuesto.Grid.Refresh();
        }

        /// <summary>
        /// Stores the three keys on the current sub-screen, sets its five decimal counts for the
        /// screen mode, prepares the grid columns and builds the root node. The root is saved as
        /// NodoPadre and also returned. NodoPadre is what inicializarCeldas checks later to decide
        /// whether rows can be edited.
        /// </summary>
        private NodoPresupuesto cargarDatosPresupuesto(string sObra,
            string sPresupuesto,
            string sMaestroPrecios)
        {
            getSubpantalla().Obra = sObra;
            getSubpantalla().Presupuesto = sPresupuesto;
            getSubpantalla().MaestroPrecios = sMaestroPrecios;

            NodoPresupuesto objNodoPresupuestosRaiz = null;
            // Only the two listed modes are handled. For any other ModoPantalla value the decimal
            // counts are left as they were, no columns are initialized, and NodoPadre is set to
            // null.
            switch (getSubpantalla().ModoPantalla)
            {
                // In budget mode each decimal count is read per work and budget. All five are set
                // before inicializarColumnasGrid is called.
                case ModoPantalla.Presupuestos:
                    // Obtengo el número de decimales genéricos a aplicar
                    // en los cálculos del presupuesto
                    getSubpantalla().DigitosCalculoCosto =
                        getCore().getDecimalesCalculoCostoPresupuesto(sObra,
                        sPresupuesto);
                    getSubpantalla().DigitosCalculoVenta =
                        getCore().getDecimalesCalculoVentaPresupuesto(sObra,
                        sPresupuesto);
                    getSubpantalla().DigitosCantidad =
                        getCore().getDecimalesCantidadPresupuesto(sObra,
                        sPresupuesto);
                    getSubpantalla().DigitosPCosto =
                        getCore().getDecimalesPCostoPresupuesto(sObra,
                        sPresupuesto);
                    getSubpantalla().DigitosPVenta =
                            getCore().getDecimalesPVentaPresupuesto(sObra,
                            sPresupuesto);

                    // Inicializar las columnas del grid
                    inicializarColumnasGrid();

                    // The work is verified before the root node is built from the work and budget
                    // keys.
                    getCore().verificarObraOrathor2Inicializada(sObra);

                    objNodoPresupuestosRaiz =
                        getCore().createNodoPresupuestoRaiz(sObra, sPresupuesto);
                    break;
                // In price-master mode the five decimal counts are fixed at 6. This is what later
                // makes mostrarNodosEnGrid format both footers as "{0:##,##0.000000}".
                case ModoPantalla.MaestroPrecios:
                    // Obtengo el número de decimales genéricos a aplicar
                    // en los cálculos del presupuesto
                    getSubpantalla().DigitosCalculoCosto = 6;
                    getSubpantalla().DigitosCalculoVenta = 6;
                    getSubpantalla().DigitosCantidad = 6;
                    getSubpantalla().DigitosPCosto = 6;
                    getSubpantalla().DigitosPVenta = 6;

                    // Inicializar las columnas del grid
                    inicializarColumnasGrid();

                    // The root here is built only from the price-master key, which was stored on
                    // the sub-screen a few lines above.
                    objNodoPresupuestosRaiz =
                        getCore().createNodoPresupuestoRaiz(
                        getSubpantalla().MaestroPrecios);
                    break;
            }
            // NodoPadre is assigned even when the root is null, so any earlier root on this
            // sub-screen is always replaced.
            getSubpantalla().NodoPadre = objNodoPresupuestosRaiz;
            return objNodoPresupuestosRaiz;
        }

        /// <summary>
        /// Appends a sub-screen to objListComponentes. The order of these calls sets each grid's
        /// Tag index and its place in the layout built by mostrarComponentes.
        /// </summary>
        private void addControl(UserControlSubPantalla objUserControlSubPantalla)
        {
            objListComponentes.Add(objUserControlSubPantalla);
        }

        /// <summary>
        /// Lays out the registered sub-screens. One, two or four go into a grid container that
        /// fills the form; with three, the first two share the container and the third is docked on
        /// the right.
        /// </summary>
        private void mostrarComponentes()
        {
            // With nothing to show, the form closes and disposes itself and returns before any
            // layout object is created, so callers must not use the form after this path.
            if (objListComponentes.Count <= 0)
            {
                Close();
                Dispose();
                return;
            }

            // The outer pane covers the client area of the fill panel with a border layout, and
            // the container box that will hold the grids is wrapped around objPanel.
            objAreaPane = new Layout.ResizeablePane(FormPresupuesto_Fill_Panel,
                FormPresupuesto_Fill_Panel.ClientRectangle, new global::Layout.BorderLayout());
            objContainerBox = new Layout.ContainerBox(objPanel);

            // Layout choice by count: 1 gets GridLayout(1, 1), 2 gets (2, 1), 3 gets (1, 2), which
            // holds only the first two, and 4 gets (2, 2).
            switch (objListComponentes.Count)
            {
                case 1: objContainerBox.LayoutManager = new Layout.GridLayout(1, 1);
                    break;
                case 2: objContainerBox.LayoutManager = new Layout.GridLayout(2, 1);
                    break;
                case 3: objContainerBox.LayoutManager = new Layout.GridLayout(1, 2);
                    break;
                case 4: objContainerBox.LayoutManager = new Layout.GridLayout(2, 2);
                    break;
            }

            // i advances for every entry, including disposed ones, so the index always matches the
            // entry's position in objListComponentes and not the number of sub-screens actually
            // shown.
            int i = 0;
            foreach (UserControlSubPantalla objSubPantalla in objListComponentes)
            {
                if (!objSubPantalla.IsDisposed)
                {
                    // The grid's Tag records that position, which lets grid events tell which
                    // sub-screen they came from. Dropping onto every shown grid is enabled.
                    objSubPantalla.UserControlPresupuesto.Grid.Tag = i;

                    objSubPantalla.UserControlPresupuesto.Grid.AllowDrop = true;

                    // With three entries, i = 0 and i = 1 fill the two cells of the (1, 2)
                    // container, and i = 2 goes to the right edge of the outer pane.
                    if (objListComponentes.Count == 3)
                    {
                        if (i <= 1)
                        {
                            objContainerBox.Add(objSubPantalla);
                        }
                        else
                        {
                            objAreaPane.Add(objSubPantalla, global::Layout.BorderLayout.Direction.Right);
                        }
                    }
                    else
                    {
                        objContainerBox.Add(objSubPantalla);
                    }
                }

                i++;
            }
            // The container is added last with Fill, so it takes the space left after any
            // right-docked sub-screen, and Layout then applies the sizes.
            objAreaPane.Add(objContainerBox, global::Layout.BorderLayout.Direction.Fill);
            objAreaPane.Layout();
        }

        /// <summary>
        /// Builds the grid context menu for budget mode. Entries, in order: remove price, new
        /// chapter, new decomposed, a new-unit submenu and a change-type submenu (each with four
        /// entries), copy, paste, paste as, paste with parameters, a hidden certify-by-measurements
        /// entry, and subcontract. Icons come from objImageList indices 0 to 5, so that list must
        /// hold at least six images.
        /// </summary>
        private ContextMenuStrip crearContextMenuGridPresupuestos()
        {
            ContextMenuStrip objContextMenuGrid = new ContextMenuStrip();

            // Menú Contextual con Quitar Precio Mano de Obra
            objContextMenuGrid.Items.Add(STR_QUITAR_PRECIO_MA, Imagenes.Imagenes.GetEditIcon(), quitarPartida);

            // Menú Contextual con Elementos para Nuevo
            // Capitulo
            objContextMenuGrid.Items.Add(STR_NUEVO_CAPITULO, (Image)objImageList.Images[0],
                crearCapitulo);
            // Descompuestos
            objContextMenuGrid.Items.Add(STR_NUEVO_DESCOMPUESTO, (Image)objImageList.Images[1],
                crearDescompuesto);
            // Unitarios
            ToolStripMenuItem objToolStripMenuNuevoUnitario = new ToolStripMenuItem(
                STR_NUEVO_UNITARIO, (Image)objImageList.Images[2]);
            // The submenu item is added to the menu before its children are attached; the children
            // are reached through DropDownItems, so their order of addition does not matter.
            objContextMenuGrid.Items.Add(objToolStripMenuNuevoUnitario);

            // Mano de Obra
            objToolStripMenuNuevoUnitario.DropDownItems.Add(STR_NUEVO_UNITARIO_MAO,
                (Image)objImageList.Images[2],
                crearUnitarioMAO);
            // Maquinaria
            objToolStripMenuNuevoUnitario.DropDownItems.Add(STR_NUEVO_UNITARIO_MAQ,
                (Image)objImageList.Images[3],
                crearUnitarioMAQ);
            // Material
            objToolStripMenuNuevoUnitario.DropDownItems.Add(STR_NUEVO_UNITARIO_MAT,
                (Image)objImageList.Images[4],
                crearUnitarioMAT);
            // Gastos Generales
            objToolStripMenuNuevoUnitario.DropDownItems.Add(STR_NUEVO_UNITARIO_GGE,
                (Image)objImageList.Images[5],
                crearUnitarioGGE);


            // Menú Contextual con Elementos para Cambiar Naturaleza
            ToolStripMenuItem objToolStripMenuCambiarNaturaleza = new ToolStripMenuItem(
                STR_NATURALEZA, (Image)objImageList.Images[4]);
            objContextMenuGrid.Items.Add(objToolStripMenuCambiarNaturaleza);

            // Mano de Obra
            objToolStripMenuCambiarNaturaleza.DropDownItems.Add(STR_MAO,
                (Image)objImageList.Images[2],
                cambiarNaturalezaUnitarioMAO);
            // Maquinaria
            objToolStripMenuCambiarNaturaleza.DropDownItems.Add(STR_MAQ,
                (Image)objImageList.Images[3],
                cambiarNaturalezaUnitarioMAQ);
            // Material
            objToolStripMenuCambiarNaturaleza.DropDownItems.Add(STR_MAT,
                (Image)objImageList.Images[4],
                cambiarNaturalezaUnitarioMAT);
            // Gastos Generales
            objToolStripMenuCambiarNaturaleza.DropDownItems.Add(STR_GGE,
                (Image)objImageList.Images[5],
                cambiarNaturalezaUnitarioGGE);

            // Copiar la línea de presupuesto seleccionada
            objContextMenuGrid.Items.Add(STR_COPY, Imagenes.Imagenes.GetCopyIcon(), copiar);

            // Pegar la línea de presupuesto seleccionada
            objContextMenuGrid.Items.Add(STR_PASTE, Imagenes.Imagenes.GetPaste(), pegar);
            objContextMenuGrid.Items.Add(STR_PASTE_AS, Imagenes.Imagenes.GetPaste(), pegarComo);
            objContextMenuGrid.Items.Add(STR_PASTE_PARAMS, Imagenes.Imagenes.GetPaste(),
                pegarCapituloConParametros);

            // Certificar por mediciones
            ToolStripMenuItem objToolStripCerMedView = (ToolStripMenuItem)
                objContextMenuGrid.Items.Add(STR_CERTIFICAR_MEDICIONES, null, certificarMediciones);
            // Add(string, Image, EventHandler) returns the created ToolStripItem, which is cast to
            // reach the menu item. The entry is created with its handler attached but hidden, so
            // it only appears if something sets Visible later.
            objToolStripCerMedView.Visible = false;

            objContextMenuGrid.Items.Add(STR_SUBCONTRATAR, Imagenes.Imagenes.GetIconoModuloTerceros(),
                subcontratar);

            // A new ContextMenuStrip is created on every call, so each call gives a separate menu.
            return objContextMenuGrid;
        }

        /// <summary>
        /// Builds the price-master version of the menu. Its order mirrors the budget menu, with
        /// price-level and price-specific creation and type-change handlers. Remove price, copy and
        /// paste use the same handlers as the budget menu, and there are no paste-as,
        /// paste-with-parameters, certify or subcontract entries.
        /// </summary>
        private ContextMenuStrip crearContextMenuGridPrecios()
        {
            ContextMenuStrip objContextMenuGrid = new ContextMenuStrip();

            // Menú Contextual con Quitar Precio Mano de Obra
            objContextMenuGrid.Items.Add(STR_QUITAR_PRECIO_MA, Imagenes.Imagenes.GetEditIcon(), quitarPartida);

            // Menú Contextual con Elementos para Nuevo
            // Niveles de Precios
            objContextMenuGrid.Items.Add(STR_NUEVO_NIVEL_PRECIOS, (Image)objImageList.Images[0],
                crearNivelPrecios);
            // Descompuestos
            objContextMenuGrid.Items.Add(STR_NUEVO_DESCOMPUESTO, (Image)objImageList.Images[1],
                crearDescompuestoPrecio);
            // Unitarios
            ToolStripMenuItem objToolStripMenuNuevoUnitario =
                new ToolStripMenuItem(STR_NUEVO_UNITARIO, (Image)objImageList.Images[2]);
            objContextMenuGrid.Items.Add(objToolStripMenuNuevoUnitario);

            // Mano de Obra
            objToolStripMenuNuevoUnitario.DropDownItems.Add(STR_NUEVO_UNITARIO_MAO,
                (Image)objImageList.Images[2],
                crearUnitarioPrecioMAO);
            // Maquinaria
            objToolStripMenuNuevoUnitario.DropDownItems.Add(STR_NUEVO_UNITARIO_MAQ,
                (Image)objImageList.Images[3],
                crearUnitarioPrecioMAQ);
            // Material
            objToolStripMenuNuevoUnitario.DropDownItems.Add(STR_NUEVO_UNITARIO_MAT,
                (Image)objImageList.Images[4],
                crearUnitarioPrecioMAT);
            // Gastos Generales
            objToolStripMenuNuevoUnitario.DropDownItems.Add(STR_NUEVO_UNITARIO_GGE,
                (Image)objImageList.Images[5],
                crearUnitarioPrecioGGE);


            // Menú Contextual con Elementos para Cambiar Naturaleza
            ToolStripMenuItem objToolStripMenuCambiarNaturaleza = new ToolStripMenuItem(
                STR_NATURALEZA, (Image)objImageList.Images[4]);
            objContextMenuGrid.Items.Add(objToolStripMenuCambiarNaturaleza);

            // Mano de Obra
            objToolStripMenuCambiarNaturaleza.DropDownItems.Add(STR_MAO,
                (Image)objImageList.Images[2],
                cambiarNaturalezaUnitarioPrecioMAO);
            // Maquinaria
            objToolStripMenuCambiarNaturaleza.DropDownItems.Add(STR_MAQ,
                (Image)objImageList.Images[3],
                cambiarNaturalezaUnitarioPrecioMAQ);
            // Material
            objToolStripMenuCambiarNaturaleza.DropDownItems.Add(STR_MAT,
                (Image)objImageList.Images[4],
                cambiarNaturalezaUnitarioPrecioMAT);
            // Gastos Generales
            objToolStripMenuCambiarNaturaleza.DropDownItems.Add(STR_GGE,
                (Image)objImageList.Images[5],
                cambiarNaturalezaUnitarioPrecioGGE);

            // Copiar la línea de presupuesto seleccionada
            objContextMenuGrid.Items.Add(STR_COPY, Imagenes.Imagenes.GetCopyIcon(), copiar);

            // Pegar la línea de presupuesto seleccionada
            objContextMenuGrid.Items.Add(STR_PASTE, Imagenes.Imagenes.GetPaste(), pegar);

            // Like the budget menu, it needs objImageList to hold indices 0 to 5.
            return objContextMenuGrid;
        }

        #region Métodos para Grid

        /// <summary>
        /// Sets per-cell editing and buttons on a row according to the node bound to it. First it
        /// sets the subcontract icon, then it applies a block of rules for each node type. The
        /// row's ListObject must be a NodoPresupuesto, otherwise the cast throws.
        /// </summary>
        private void inicializarCeldas(UltraGridRow objRow)
        {
            NodoPresupuesto objNodo = (NodoPresupuesto)objRow.ListObject;

            // For chapters, Subcontrata 0 or 1 shows image 9 in the subcontract cell and 2 clears
            // it. Any other value leaves the cell's current background image as it was.
            if (objNodo.TipoNodo == TipoNodoPres.Capitulo)
            {
                switch (objNodo.Subcontrata)
                {
                    case 0:
                    case 1:
                        objRow.Cells[COL_SUBCONTRATA].Appearance.ImageBackground
                            = (Image)objImageList.Images[9];
                        break;
                    case 2:
                        objRow.Cells[COL_SUBCONTRATA].Appearance.ImageBackground = null;
                        break;
                }
            }
            else if (objNodo.TipoNodo == TipoNodoPres.Descompuesto &&
                ((Descompuesto)objNodo.Elemento).Tipo == "1")
            {
                // The same icon rule applies to decomposed nodes, but only when their element's
                // Tipo is "1". That check needs the Elemento of a Descompuesto node to be a
                // Descompuesto.
                switch (objNodo.Subcontrata)
                {
                    case 0:
                    case 1:
                        objRow.Cells[COL_SUBCONTRATA].Appearance.ImageBackground
                            = (Image)objImageList.Images[9];
                        break;
                    case 2:
                        objRow.Cells[COL_SUBCONTRATA].Appearance.ImageBackground = null;
                        break;
                }
            }

            // Node types not listed here, such as any type other than the five cases below, get no
            // activation changes.
            switch (objNodo.TipoNodo)
            {
                case TipoNodoPres.Capitulo:
                case TipoNodoPres.RaizCapitulos:
                    // RaizCapitulos and Capitulo share the same block; only the root chapter row
                    // gets its code cell made editable before the shared cells are disabled.
                    if (objNodo.TipoNodo == TipoNodoPres.RaizCapitulos)
                    {
                        objRow.Cells[COL_CODIGO].Activation = Activation.AllowEdit;
                    }
                    objRow.Cells[COL_IMAGEN].Activation = Activation.Disabled;
                    objRow.Cells[COL_CODIGO_CONTRATO].Activation = Activation.Disabled;
                    objRow.Cells[COL_ESTADO].Activation = Activation.Disabled;
                    objRow.Cells[COL_UNIDAD_MEDIDA].Activation = Activation.Disabled;
                    objRow.Cells[COL_UNIDADES].Activation = Activation.Disabled;
                    objRow.Cells[COL_PRECIO_COSTO].Activation = Activation.Disabled;
                    objRow.Cells[COL_PRECIO_VENTA].Activation = Activation.Disabled;
                    objRow.Cells[COL_TOTAL_COSTO].Activation = Activation.Disabled;
                    objRow.Cells[COL_TOTAL_VENTA].Activation = Activation.Disabled;
                    objRow.Cells[COL_PRODUCCION_DIARIA].Activation = Activation.Disabled;
                    objRow.Cells[COL_NRO_LINEA].Activation = Activation.Disabled;

                    break;
                case TipoNodoPres.Descompuesto:
                    // Locking depends on the current sub-screen's NodoPadre, not on the row's own
                    // parent. If that node is a partida or disabled, the row becomes read-only and
                    // the node itself is marked Disabled; otherwise Disabled is reset to false.
                    if (getSubpantalla().NodoPadre.IsPartida || getSubpantalla().NodoPadre.Disabled)
                    {
                        objNodo.Disabled = true;
                        objRow.Activation = Activation.NoEdit;
                    }
                    else
                    {
                        objNodo.Disabled = false;
                        objRow.Cells[COL_IMAGEN].Activation = Activation.Disabled;
                        if (objNodo.PersistenceState == PersistenceStateEnum.New)
                        {
                            // The search button on the code cell is only added to rows whose node
                            // has not been saved yet. For these rows the code is picked by search
                            // rather than typed.
                            objRow.Cells[COL_CODIGO].Style = ColumnStyle.EditButton;
                            // CellButtonAppearance and ButtonDisplayStyle belong to the column, so
                            // setting them here changes the button image and display for every
                            // cell of that column, not only this row. Style is the only per-cell
                            // setting.
                            objRow.Cells[COL_CODIGO].Column.CellButtonAppearance.Image
                                = Imagenes.Imagenes.GetBotonBuscarGenerico();
                        }

                        objRow.Cells[COL_UNIDAD_MEDIDA].Activation = Activation.AllowEdit;
                        objRow.Cells[COL_UNIDAD_MEDIDA].Style = ColumnStyle.EditButton;
                        objRow.Cells[COL_UNIDAD_MEDIDA].Column.CellButtonAppearance.Image
                            = Imagenes.Imagenes.GetBotonBuscarGenerico();
                        objRow.Cells[COL_UNIDAD_MEDIDA].Column.ButtonDisplayStyle
                            = ButtonDisplayStyle.OnCellActivate;

                        Descompuesto objDescompuesto = (Descompuesto)objNodo.Elemento;
                        // Only Tipo "1" decomposed nodes get a search button on the units cell.
                        if (objDescompuesto.Tipo == "1")
                        {
                            objRow.Cells[COL_UNIDADES].Style = ColumnStyle.EditButton;
                            objRow.Cells[COL_UNIDADES].Column.CellButtonAppearance.Image
                                = Imagenes.Imagenes.GetBotonBuscarGenerico();
                            objRow.Cells[COL_UNIDADES].Column.ButtonDisplayStyle
                                = ButtonDisplayStyle.OnCellActivate;
                        }

                        objRow.Cells[COL_TOTAL_COSTO].Activation = Activation.Disabled;
                        objRow.Cells[COL_TOTAL_VENTA].Activation = Activation.Disabled;

                        objRow.Cells[COL_PRODUCCION_DIARIA].Style = ColumnStyle.EditButton;
                        objRow.Cells[COL_PRODUCCION_DIARIA].Column.CellButtonAppearance.Image
                            = Imagenes.Imagenes.GetCalculadora();
                        objRow.Cells[COL_PRODUCCION_DIARIA].Column.ButtonDisplayStyle
                            = ButtonDisplayStyle.OnCellActivate;

                        objRow.Cells[COL_DESCRIPCION].Style = ColumnStyle.EditButton;
                        objRow.Cells[COL_DESCRIPCION].Column.CellButtonAppearance.Image
                            = Imagenes.Imagenes.GetComentario();
                        objRow.Cells[COL_DESCRIPCION].Column.ButtonDisplayStyle
                           = ButtonDisplayStyle.OnCellActivate;

                        // Tipo "2" decomposed nodes lose edit access to the contract code, state
                        // and sale price cells.
                        if (((Descompuesto)objNodo.Elemento).Tipo == "2")
                        {
                            objRow.Cells[COL_CODIGO_CONTRATO].Activation = Activation.Disabled;
                            objRow.Cells[COL_ESTADO].Activation = Activation.Disabled;
                            objRow.Cells[COL_PRECIO_VENTA].Activation = Activation.Disabled;
                        }
                    }
                    break;
                case TipoNodoPres.Unitario:
                case TipoNodoPres.Espera:
                    // Unit and waiting nodes follow the same parent-based locking as decomposed
                    // nodes.
                    if (getSubpantalla().NodoPadre.IsPartida || getSubpantalla().NodoPadre.Disabled)
                    {
                        objNodo.Disabled = true;
                        objRow.Activation = Activation.NoEdit;
                    }
                    else
                    {
                        objNodo.Disabled = false;

                        if (objNodo.PersistenceState == PersistenceStateEnum.New)
                        {
                            if ((objNodo.TipoNodo == TipoNodoPres.Unitario) ||
                                (objNodo.TipoNodo == TipoNodoPres.Espera))
                            {
                                objRow.Cells[COL_CODIGO].Style = ColumnStyle.EditButton;
                                objRow.Cells[COL_CODIGO].Column.CellButtonAppearance.Image
                                    = Imagenes.Imagenes.GetBotonBuscarGenerico();
                                objRow.Cells[COL_CODIGO].Column.ButtonDisplayStyle
                                    = ButtonDisplayStyle.OnCellActivate;
                            }
                        }
                        else if (objNodo.TipoNodo == TipoNodoPres.Unitario)
                        {
                            // A saved unit node gets a plain edit cell for its code. A saved
                            // waiting node keeps whatever code style it already had.
                            objRow.Cells[COL_CODIGO].Style = ColumnStyle.Edit;
                        }
                        objRow.Cells[COL_UNIDAD_MEDIDA].Activation = Activation.AllowEdit;
                        objRow.Cells[COL_UNIDAD_MEDIDA].Style = ColumnStyle.EditButton;
                        objRow.Cells[COL_UNIDAD_MEDIDA].Column.CellButtonAppearance.Image
                            = Imagenes.Imagenes.GetBotonBuscarGenerico();
                        objRow.Cells[COL_UNIDAD_MEDIDA].Column.ButtonDisplayStyle
                            = ButtonDisplayStyle.OnCellActivate;

                        objRow.Cells[COL_DESCRIPCION].Style = ColumnStyle.EditButton;
                        objRow.Cells[COL_DESCRIPCION].Column.CellButtonAppearance.Image
                            = Imagenes.Imagenes.GetComentario();
                        objRow.Cells[COL_DESCRIPCION].Column.ButtonDisplayStyle
                            = ButtonDisplayStyle.OnCellActivate;

                        // Comprobar si es en raiz o en descompuesto
                        if (getSubpantalla().NodoPadre.TipoNodo == TipoNodoPres.RaizCapitulos)
                        {
                            // Units cannot be edited when the parent shown is the chapter root.
                            // Under any other parent the units cell keeps its current activation.
                            objRow.Cells[COL_UNIDADES].Activation = Activation.Disabled;
                        }
                        objRow.Cells[COL_IMAGEN].Activation = Activation.Disabled;
                        objRow.Cells[COL_CODIGO_CONTRATO].Activation = Activation.Disabled;
                        objRow.Cells[COL_ESTADO].Activation = Activation.Disabled;
                        objRow.Cells[COL_TOTAL_COSTO].Activation = Activation.Disabled;
                        objRow.Cells[COL_TOTAL_VENTA].Activation = Activation.Disabled;

                        objRow.Cells[COL_PRODUCCION_DIARIA].Activation = Activation.Disabled;
                        objRow.Cells[COL_NRO_LINEA].Activation = Activation.Disabled;
                    }
                    break;
                case TipoNodoPres.RaizDescompuestos:
                    // RaizDescompuestos rows use the same parent-based locking, and in the
                    // price-master case their element must be a DescompuestoPrecios.
                    if ((getSubpantalla().NodoPadre.IsPartida) || (getSubpantalla().NodoPadre.Disabled))
                    {
                        objNodo.Disabled = true;
                        objRow.Activation = Activation.NoEdit;
                    }
                    else
                    {
                        objNodo.Disabled = false;
                        objRow.Cells[COL_IMAGEN].Activation = Activation.Disabled;

                        if (objNodo.PersistenceState == PersistenceStateEnum.New)
                        {
                            objRow.Cells[COL_CODIGO].Style = ColumnStyle.EditButton;
                            objRow.Cells[COL_CODIGO].Column.CellButtonAppearance.Image
                                = Imagenes.Imagenes.GetBotonBuscarGenerico();
                        }

                        objRow.Cells[COL_UNIDAD_MEDIDA].Activation = Activation.AllowEdit;
                        objRow.Cells[COL_UNIDAD_MEDIDA].Style = ColumnStyle.EditButton;
                        objRow.Cells[COL_UNIDAD_MEDIDA].Column.CellButtonAppearance.Image
                            = Imagenes.Imagenes.GetBotonBuscarGenerico();
                        objRow.Cells[COL_UNIDAD_MEDIDA].Column.ButtonDisplayStyle
                            = ButtonDisplayStyle.OnCellActivate;

                        DescompuestoPrecios objDescompuesto = (DescompuestoPrecios)objNodo.Elemento;
                        // On this row type, Tipo "1" disables the units cell, which is the
                        // opposite of the Descompuesto case, where Tipo "1" adds a search button
                        // to it.
                        if (objDescompuesto.Tipo == "1")
                        {
                            objRow.Cells[COL_UNIDADES].Activation = Activation.Disabled;
                        }

                        objRow.Cells[COL_TOTAL_COSTO].Activation = Activation.Disabled;
                        objRow.Cells[COL_TOTAL_VENTA].Activation = Activation.Disabled;

                        objRow.Cells[COL_PRODUCCION_DIARIA].Style = ColumnStyle.EditButton;
                        objRow.Cells[COL_PRODUCCION_DIARIA].Column.CellButtonAppearance.Image
                            = Imagenes.Imagenes.GetCalculadora();
                        objRow.Cells[COL_PRODUCCION_DIARIA].Column.ButtonDisplayStyle
                            = ButtonDisplayStyle.OnCellActivate;

                        objRow.Cells[COL_DESCRIPCION].Style = ColumnStyle.EditButton;
                        objRow.Cells[COL_DESCRIPCION].Column.CellButtonAppearance.Image
                            = Imagenes.Imagenes.GetComentario();
                        objRow.Cells[COL_DESCRIPCION].Column.ButtonDisplayStyle
                            = ButtonDisplayStyle.OnCellActivate;

                        objRow.Cells[COL_CODIGO_CONTRATO].Activation = Activation.Disabled;
                        objRow.Cells[COL_ESTADO].Activation = Activation.Disabled;
                    }
                    break;
            }


        }

        #endregion Métodos para Grid

        #endregion Métodos privados

        #region Propiedades

        #region Subpantallas

        /// <summary>
        /// Sets the active sub-screen index back to the first entry, so later getSubpantalla()
        /// calls read objSubPantallas[0].
        /// </summary>
        private void resetSubpantalla()
        {
            iSubPActual = 0;
        }

        /// <summary>
        /// Besides returning the sub-screen at i, this also makes it the active one, so every later
        /// getSubpantalla() call without an argument reads index i. An index outside
        /// objSubPantallas is stored first and the read then throws.
        /// </summary>
        private Datos getSubpantalla(int i)
        {
            iSubPActual = i;
            return getSubpantalla();
        }

        /// <summary>
        /// Reads the shared index without changing it, and every helper above goes through this
        /// call. Code that switches index must finish using one sub-screen before it selects
        /// another.
        /// </summary>
        private Datos getSubpantalla()
        {
            return objSubPantallas[iSubPActual];
        }

        /// <summary>
        /// Changes the active index without reading the entry, so an invalid index only fails on
        /// the next getSubpantalla().
        /// </summary>
        private void setSubpantalla(int i)
        {
            iSubPActual = i;
        }

        #endregion Subpantallas

        #endregion Propiedades

    }
}
