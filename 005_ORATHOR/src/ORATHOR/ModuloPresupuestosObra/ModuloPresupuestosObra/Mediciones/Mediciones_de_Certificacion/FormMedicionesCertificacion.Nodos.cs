/*
 * Builds and drives a grid of certification measurement nodes laid out as a tree.
 * CargarDatosPresupuesto stores the work and budget keys, caches decimal precisions and creates
 * the root node. LeerNodosRaiz and LeerNodosHijos then load one level through getCore(), and
 * MostrarNodosEnGrid binds that level with a sum footer. A breadcrumb toolbar, whose button keys
 * index objHistorialNodos, lets the user trim the path back and reload an earlier level. The
 * context menu and the edit handler act on the active row's measurement: they open side panels of
 * certification, production or project lines, or write edited totals and percentages back through
 * getCore().
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using GarlaVan;
using IxraRex;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.PresupuestosObra.Mediciones;
using Zalvovex.WinForms.Util;


using ORATHOR.MenuPrincipal;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Certificacion
{
    public partial class FormMedicionesCertificacion : FormKey, IScreenId
    {
        #region  Metodos Privados

        /// <summary>
        /// Styles one grid row from its bound NodoMedicionCertificacion: a vertical gradient, a
        /// per-node image and a second gradient colour chosen by node type.
        /// </summary>
        private void InitializeRowAppeareance(UltraGridRow objRow)
        {
            // Rows can still be initialised while the form is being disposed, so styling stops
            // there to avoid touching controls that are going away.
            if (base.Disposing)
                return;

            // The row's bound object is cast without a check, so every row in this grid must carry
            // a NodoMedicionCertificacion.
            var objNodo = (NodoMedicionCertificacion)objRow.ListObject;

            objRow.Appearance.BackGradientStyle = GradientStyle.Vertical;
            objRow.Cells[COL_IMAGEN].Appearance.ImageBackground = GetImagenNodo(objNodo);

            // Only chapters and decomposed items get a colour; any other node type keeps the
            // default BackColor2.
            switch (objNodo.ElementoPresupuesto.TipoNodo)
            {
                case VelvoRia.Core.PresupuestosObra.Presupuestos.TipoNodoPres.CAPITULO:
                    objRow.Appearance.BackColor2 = Color.LightBlue;
                    objRow.ToolTipText = "Capítulo ";
                    break;

                case VelvoRia.Core.PresupuestosObra.Presupuestos.TipoNodoPres.DESCOMPUESTO:
                    // A decomposed item whose Tipo is "1" gets pink, and any other Tipo gets
                    // salmon. LeerNodosHijos treats the same Tipo "1" as a leaf with no children.
                    if (((VelvoRia.Core.PresupuestosObra.Presupuestos.Descompuesto)(objNodo.ElementoPresupuesto.Elemento)).Tipo == "1")
                        objRow.Appearance.BackColor2 = Color.LightPink;
                    else
                        objRow.Appearance.BackColor2 = Color.LightSalmon;
                    // The tooltips set inside this switch are overwritten below by GetTextoNodo,
                    // so only the colour chosen here lasts.
                    objRow.ToolTipText = "Descompuesto ";
                    break;
            }

            //El tooltip no se estaba cargando en el grid de mediciones					
            objRow.ToolTipText = GetTextoNodo(objNodo);            
        }


        /// <summary>
        /// Marks a cell in red bold when bPartida is true and resets it to black regular otherwise,
        /// so calling it again always fully undoes the previous state.
        /// </summary>
        private void PresentarComoPartida(UltraGridCell objCelda, bool bPartida)
        {
            if (bPartida)
            {
                objCelda.Appearance.ForeColor = Color.Red;
                objCelda.Appearance.FontData.Bold = DefaultableBoolean.True;
            }
            else
            {
                objCelda.Appearance.ForeColor = Color.Black;
                objCelda.Appearance.FontData.Bold = DefaultableBoolean.False;
            }
        }


        /// <summary>
        /// Loads the top level of the tree for the keys stored by CargarDatosPresupuesto, using the
        /// stored certification code and date, and shows the result in the grid.
        /// </summary>
        private void LeerNodosRaiz()
        {
            try
            {
                // The wait animation starts before the read and is stopped on both the success
                // path and the error path, so a failed read does not leave it running.
                objAnimacion.IniciarAnimacion();

                // The result replaces objListaNodos, so the form's current list is always the
                // level being shown.
                objListaNodos = getCore().readNodosMedicionesCertificacion(sCodigoObra, sCodigoPresupuesto, this.iCodigoCertificacion, this.fecha);

                foreach (var elemento in objListaNodos)
                {
                    // Every top-level node is linked to the current parent's budget element.
                    // objPadreActual must already be set, either by CargarDatosPresupuesto or by
                    // breadcrumb navigation, or this line fails.
                    elemento.ElementoPresupuesto.Padre = objPadreActual.ElementoPresupuesto;
                }

                MostrarNodosEnGrid(objListaNodos);

                objAnimacion.DetenerAnimacionThreadSafe();
            }
            catch (Exception ex) 
            {
                objAnimacion.DetenerAnimacionThreadSafe();
                FormException ventanaException = new FormException(ex);
                ventanaException.Show();
            }
        }


        /// <summary>
        /// Loads the children of objNodo into the grid, except for Tipo "1" decomposed items, which
        /// are leaves.
        /// </summary>
        private void LeerNodosHijos(NodoMedicionCertificacion objNodo)
        {
            try
            {
                //Si el nodo es un descompuesto de tipo 1, no tiene hijos
                if (objNodo.ElementoPresupuesto.TipoNodo == VelvoRia.Core.PresupuestosObra.Presupuestos.TipoNodoPres.DESCOMPUESTO
                    && ((VelvoRia.Core.PresupuestosObra.Presupuestos.Descompuesto)(objNodo.ElementoPresupuesto.Elemento)).Tipo == "1")
                {
                    // Returning early leaves the grid and objListaNodos unchanged, so clicking
                    // into a leaf does not blank the view.
                    return;
                }

                objAnimacion.IniciarAnimacionThreadSafe();

                // The children are read from the node itself rather than from stored keys. This
                // differs from LeerNodosRaiz and does not re-link the parents.
                var datos = getCore().readNodosMedicionesCertificacion(objNodo);

                // objListaNodos now points to the child level, so later code that uses it works on
                // what is on screen.
                objListaNodos = datos;
                objAnimacion.DetenerAnimacionThreadSafe();
                MostrarNodosEnGrid(datos);
            }
            catch (Exception ex)
            {
                objAnimacion.DetenerAnimacionThreadSafe();
                FormException ventanaException = new FormException(ex);
                ventanaException.Show();
            }
        }


        /// <summary>
        /// Binds a level to the grid and rebuilds its footer: a single sum of COL_TOTAL_A_ORIGEN,
        /// shown at the bottom and formatted with the sale-calculation precision.
        /// </summary>
        private void MostrarNodosEnGrid(BusinessContainer<NodoMedicionCertificacion> objListaNodos)
        {
            // SetSource must run before Start so that the grid manager builds its bands and
            // columns from the new list. The band and column lookups below rely on that.
            objGridMgr.SetSource(objListaNodos);
            objUserControl.Grid.DisplayLayout.Bands[0].ColHeaderLines = 2;
                       
            objGridMgr.Start();

            UltraGridBand objBand = objUserControl.Grid.DisplayLayout.Bands[0];

            // The summaries are cleared first so that each reload leaves exactly one summary,
            // which is why Summaries[0] below always refers to the sum added next.
            objBand.Summaries.Clear();

            UltraGridColumn objColOrigen = objBand.Columns[COL_TOTAL_A_ORIGEN];

            objBand.Summaries.Add(SummaryType.Sum, null, objColOrigen, SummaryPosition.UseSummaryPositionColumn, objColOrigen);

            UltraGridOverride objOverride = objUserControl.Grid.DisplayLayout.Override;

            objOverride.SummaryFooterCaptionAppearance.FontData.Bold = DefaultableBoolean.True;
            objOverride.SummaryDisplayArea = SummaryDisplayAreas.Bottom;
            objOverride.SummaryFooterCaptionVisible = DefaultableBoolean.False;
            // Builds the fixed decimal part of the format. For example, iDigitosCalculoVenta = 3
            // gives "000", so the format becomes "{0:##,##0.000}" and 1234.5 is shown with three
            // decimals and a thousands separator.
            string sDigitosCalculoVenta = string.Empty.PadLeft(iDigitosCalculoVenta, '0');

            // Group and decimal separators follow the current UI culture, not a fixed one.
            objBand.Summaries[0].DisplayFormatProvider = System.Globalization.CultureInfo.CurrentCulture;
            objBand.Summaries[0].DisplayFormat = "{0:##,##0." + sDigitosCalculoVenta + "}";

            objBand.Summaries[0].Appearance.TextHAlign = HAlign.Right;

            objUserControl.Grid.Refresh();
        }


        /// <summary>
        /// Stores the keys and dates that LeerNodosRaiz later reads, caches the per-budget decimal
        /// precisions, picks the column layout and returns a new root node. It must run before
        /// LeerNodosRaiz.
        /// </summary>
        private NodoMedicionCertificacion CargarDatosPresupuesto(string sObra, string sPresupuesto, DateTime dtfecha, int codCertificacion)
        {
            this.sCodigoObra = sObra;
            this.sCodigoPresupuesto = sPresupuesto;
            this.fecha = dtfecha;
            this.iCodigoCertificacion = codCertificacion;

            // The lower panel for measurement lines starts hidden. OptionClick opens it on demand.
            objsplitContainerPrincipal.Panel2Collapsed = true;
            
            NodoMedicionCertificacion objNodo = null;

            // Leemos el numero de decimales de los calculos para saber cuantos decimales representar en los campos decimales.
            iDigitosCalculoCosto = getCore().getDecimalesCalculoCostoPresupuesto(sObra, sPresupuesto);
            // The sale-calculation precision is the one MostrarNodosEnGrid uses for the footer
            // format, so it has to be read before the first grid load.
            iDigitosCalculoVenta = getCore().getDecimalesCalculoVentaPresupuesto(sObra, sPresupuesto);
            iDigitosCantidad = getCore().getDecimalesCantidadPresupuesto(sObra, sPresupuesto);
            iDigitosPCosto = getCore().getDecimalesPCostoPresupuesto(sObra, sPresupuesto);
            iDigitosPVenta = getCore().getDecimalesPVentaPresupuesto(sObra, sPresupuesto);


            // When the work's cost budget and its budget to certify have the same code, the grid
            // gets the columns with produced measurements. The flag also controls whether
            // CrearContextMenu offers the production-lines option.
            if (getCore().getCodigoPresupuestoCosto(sCodigoObra) == getCore().getCodigoPresupuestoCertificar(sCodigoObra))
            {
                this.InicializarColumnasGridConMedProducidas();
                this.presupuestosIguales = true;
            }
            else
            {
                this.InicializarColumnasGridSinMedProducidas();
                this.presupuestosIguales = false;
            }

            //Crea el elemento raiz sobre el que se construirán el árbol de mediciones.
            objNodo = getCore().createNodoMedicionCertificacion();

            // The root's budget element comes from createNodoPresupuestoRaiz.
            // ToolBarsNiveles_ToolClick tells a root apart by a chapter level below zero and
            // reloads it with LeerNodosRaiz.
            objNodo.ElementoPresupuesto = getCore().createNodoPresupuestoRaiz(sObra, sPresupuesto);

            // The root becomes the current parent that LeerNodosRaiz attaches the top-level nodes
            // to.
            objPadreActual = objNodo;
            
            return objNodo;
        }



        /// <summary>
        /// Sets cell editability for one row. Every listed column is locked first, and only
        /// decomposed items get certified measurements, percentage and description reopened.
        /// </summary>
        private void InicializarCeldas(UltraGridRow objRow)
        {            
            objRow.Cells[COL_IMAGEN].Activation = Activation.NoEdit;
            objRow.Cells[COL_CODIGO].Activation = Activation.NoEdit;
            objRow.Cells[COL_CODIGO_CONTRATO].Activation = Activation.NoEdit;            
            objRow.Cells["Descripcion"].Activation = Activation.NoEdit;
            objRow.Cells[COL_MEDIDAS_PRODUCIDAS].Activation = Activation.NoEdit;
            objRow.Cells[COL_MEDIDAS_CERTIFICADAS].Activation = Activation.NoEdit;
            objRow.Cells[COL_MEDIDAS_CERTIFICADAS_ANTERIOR].Activation = Activation.NoEdit;
            objRow.Cells[COL_MEDIDAS_PROYECTADAS].Activation = Activation.NoEdit;
            objRow.Cells[COL_MEDIDAS_POR_EJECUTAR].Activation = Activation.NoEdit;
            objRow.Cells[COL_MEDIDAS_POR_CERTIFICAR].Activation = Activation.NoEdit;
            objRow.Cells[COL_LINEA_NUMERO].Activation = Activation.NoEdit;
            objRow.Cells[COL_MEDIDAS_PORCENTAJE].Activation = Activation.NoEdit;
            objRow.Cells[COL_TOTAL_A_ORIGEN].Activation = Activation.NoEdit;

            // Node types other than DESCOMPUESTO keep every listed cell read-only.
            NodoMedicionCertificacion objNodo = (NodoMedicionCertificacion)objRow.ListObject;
            
            switch (objNodo.ElementoPresupuesto.TipoNodo)
            {
                case VelvoRia.Core.PresupuestosObra.Presupuestos.TipoNodoPres.DESCOMPUESTO:
                    objRow.Cells[COL_MEDIDAS_CERTIFICADAS].Activation = Activation.AllowEdit;
                    // When projected measurements are zero the percentage cell stays locked, since
                    // there is no projected quantity to scale.
                    if (objNodo.MedidasProyectadas!=0)
                    {
                        // SOLO SI EL DESCOMP TIENE MEDICIONES PUEDE MODIFICARLAS AL PORCENTAJE
                        objRow.Cells[COL_MEDIDAS_PORCENTAJE].Activation = Activation.AllowEdit;
                    }

                    objRow.Cells["Descripcion"].Activation = Activation.AllowEdit;
                    // The description becomes an edit-button cell. The image and button display
                    // style are set on the whole column, so they apply to every row of that
                    // column.
                    objRow.Cells["Descripcion"].Style = ColumnStyle.EditButton;
                    objRow.Cells["Descripcion"].Column.CellButtonAppearance.Image = Imagenes.GetComentario();
                    objRow.Cells["Descripcion"].Column.ButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnCellActivate;
                    break;
            }
        }
                      

        /// <summary>
        /// Appends a breadcrumb button for objNodo to the levels toolbar and records the node under
        /// the button's key in objHistorialNodos.
        /// </summary>
        private void InsertarBotonNivel(NodoMedicionCertificacion objNodo)
        {
            string sCaption = string.Empty;
            string sToolTip = string.Empty;

            Image objBoton = GetImagenNodo(objNodo);

            switch (objNodo.ElementoPresupuesto.TipoNodo)
            {
                case VelvoRia.Core.PresupuestosObra.Presupuestos.TipoNodoPres.CAPITULO:
                    // A chapter with a level of zero or more gets a normal button. A negative
                    // level marks the root, which clears the toolbar and becomes the "Nivel cero"
                    // button without an image.
                    if (((VelvoRia.Core.PresupuestosObra.Presupuestos.Capitulo)(objNodo.ElementoPresupuesto.Elemento)).Nivel >= 0)
                    {
                        sCaption = objNodo.Descripcion;
                        sToolTip = "Navegar a " + GetTextoNodo(objNodo);
                        objBoton = GetImagenNodo(objNodo);
                    }
                    else
                    {
                        sCaption = "Nivel cero";
                        sToolTip = "Navegar al nivel cero.";
                        // Clearing here resets the button count used below, so the root button
                        // always gets key "0".
                        objUserControl.ToolBarsNiveles.Tools.Clear();
                        objBoton = null;
                    }
                    break;
				
				default:
                    sCaption = objNodo.Descripcion;
                    sToolTip = "Navegar a " + GetTextoNodo(objNodo);
                    objBoton = GetImagenNodo(objNodo);
                    break;
            }

            // The key is the count of buttons before adding, so keys run "0", "1", "2"… in order.
            // ToolBarsNiveles_ToolClick parses them back to integers to know which buttons to
            // drop.
            int iNumeroBotones = objUserControl.ToolBarsNiveles.Tools.Count;

            Infragistics.Win.UltraWinToolbars.ButtonTool objNuevoBoton = new Infragistics.Win.UltraWinToolbars.ButtonTool(iNumeroBotones.ToString());

            objNuevoBoton.SharedProps.Caption = sCaption;            
            objNuevoBoton.SharedProps.AppearancesSmall.Appearance.Image = objBoton;
            objNuevoBoton.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            objNuevoBoton.SharedProps.ToolTipText = sToolTip;
            // If the key is already in the history, the earlier node is kept and not replaced.
            if (!objHistorialNodos.ContainsKey(objNuevoBoton.Key))
            {
                objHistorialNodos.Add(objNuevoBoton.Key, objNodo);
            }
            objUserControl.ToolBarsNiveles.Tools.Add(objNuevoBoton);

            // The tool must be added both to the manager's Tools collection and to the
            // "objToolbar" toolbar before it appears.
            objUserControl.ToolBarsNiveles.Toolbars["objToolbar"].Tools.AddTool(iNumeroBotones.ToString());
        }

        #region Crear ContextMenu

        /// <summary>
        /// Rebuilds the row context menu. It always offers certification lines and project lines,
        /// and offers production lines only when presupuestosIguales is true.
        /// </summary>
        private void CrearContextMenu()
        {
            objContextMenu.Items.Clear();
            objContextMenu.Items.Add(STR_VER_LINEAS_MED_CERTIFICACION, Imagenes.GetSearch(), new EventHandler(OptionClick));

            if (this.presupuestosIguales)
            {
                objContextMenu.Items.Add(STR_VER_LINEAS_MED_PRODUCCION, Imagenes.GetSearch(), new EventHandler(OptionClick));
            }
            objContextMenu.Items.Add(STR_VER_LINEAS_MED_PROYECTO, Imagenes.GetSearch(), new EventHandler(OptionClick));

        } 
        /// <summary>
        /// Handles every context-menu item by comparing the clicked item's text with the same
        /// constants used to create it, then fills the matching lines panel for the active row's
        /// measurement.
        /// </summary>
        private void OptionClick(object sender, System.EventArgs e)
        {
            try
            {
                ToolStripDropDownItem objTemp = (ToolStripDropDownItem)sender;
                // The active row is cast without a null check. If there is no active row, the
                // exception goes to the catch below.
                NodoMedicionCertificacion objNodo = (NodoMedicionCertificacion)objGridMgr.Grid.ActiveRow.ListObject;
                objMedCerti = objNodo.ElementoMedicionCertificacion;
                // Line grids are shown with the quantity precision of the budget.
                iPrecision = iDigitosCantidad;

                switch (objTemp.Text)
                {
                    case STR_VER_LINEAS_MED_CERTIFICACION:

                        objshmTituloMedCert.Text = "Mediciones de Certificación: ";
                        objshmTituloMedCert.Text += "[" + objMedCerti.Descompuesto + "] " + objMedCerti.Descripcion;

                        // When the lower panel opens for the first time, the secondary splitter's
                        // second panel is collapsed so that only certification lines show.
                        if (objsplitContainerPrincipal.Panel2Collapsed)
                        {
                            this.objsplitContainerPrincipal.Panel2Collapsed = false;  

                            this.PanelLineasCertificacionColapsado = false;
                            this.objsplitContainerSecundario.Panel2Collapsed = true;
                        }

                        this.PanelLineasCertificacionColapsado = false;
                        this.LoadLineasMedicionCertificacion();
                        
                        break;

                    case STR_VER_LINEAS_MED_PRODUCCION:

                        // The production lines are loaded before the title is built, and the title
                        // reads the date from objMedProdu as it stands after that load.
                        this.LoadLineasMedicionProduccion();

                        this.objshmTituloMedProd.Text = "Mediciones de Producción: ";                        
                        this.objshmTituloMedProd.Text += objMedProdu.Fecha.ToShortDateString() + " [" + objMedCerti.Descompuesto + "] " + objMedCerti.Descripcion;

                        if (this.objsplitContainerPrincipal.Panel2Collapsed)
                        {
                            this.objsplitContainerPrincipal.Panel2Collapsed = false;

                            this.PanelLineasCertificacionColapsado = true;
                            this.PanelLineasProduccionColapsado = false;
                            this.PanelLineasProyectoColapsado = true;
                        }
                        else
                        {
                            this.PanelLineasProduccionColapsado = false;
                        }

                        // On first opening of the secondary area, the second half of
                        // objsplitContainerSecundario2 is collapsed. The project branch below
                        // collapses the first half instead.
                        if (this.objsplitContainerSecundario.Panel2Collapsed)
                        {
                            this.objsplitContainerSecundario.Panel2Collapsed = false;
                            
                            this.objsplitContainerSecundario2.Panel2Collapsed = true;                           
                        }

                        break;


                    // Unlike the production branch, the project lines are loaded after the panels
                    // are arranged.
                    case STR_VER_LINEAS_MED_PROYECTO:

                        this.objshmTituloMedProy.Text = "Mediciones de Proyecto: ";
                        this.objshmTituloMedProy.Text += "[" + objMedCerti.Descompuesto + "] " + objMedCerti.Descripcion;

                        if (this.objsplitContainerPrincipal.Panel2Collapsed)
                        {
                            this.objsplitContainerPrincipal.Panel2Collapsed = false;

                            this.PanelLineasCertificacionColapsado = true;
                            this.PanelLineasProduccionColapsado = true;
                            this.PanelLineasProyectoColapsado = false;
                        }
                        else
                        {
                            this.PanelLineasProyectoColapsado = false;
                        }

                        if (this.objsplitContainerSecundario.Panel2Collapsed)
                        {
                            this.objsplitContainerSecundario.Panel2Collapsed = false;

                            this.objsplitContainerSecundario2.Panel1Collapsed = true;
                        }

                        this.LoadLineasMedicionProyecto();
                       
                        break;
                }                
            }
            catch (Exception ex)
            {
                FormException ventanaException = new FormException(ex);
                ventanaException.Show();
            }
        } 
        #endregion
        
        /// <summary>
        /// Este método busca la moneda del presupuesto.
        /// Tiene que buscarla en el presupuesto o en la empresa propietaria.
        /// Sólo debe de buscarla en el presupuesto si es de certificación, contratado o similares. Y a mayores la moneda tiene que estar informada en el presupuesto.
        /// Si no se cumplen esas condiciones debe dar la moneda de la empresa propietaria.
        /// </summary>
        private string ConsigueMoneda(string sObra, string sPresupuesto)
        {
            // Returns an empty string when no currency record is found.
            string sMoneda = string.Empty;
            VelvoRia.Core.PresupuestosObra.Presupuestos.Presupuesto objPresupuesto = getCore().readObraPres(sObra, sPresupuesto);
            Moneda objMoneda;

            // The budget's own currency is used only for a budget that is not a cost budget, is a
            // certification budget, and has ObrMonPC set to something other than null or a single
            // space. In every other case the owning company's legal currency is used.
            if (!objPresupuesto.ObrTPreCos && objPresupuesto.ObrTPreCer && objPresupuesto.ObrMonPC != " " && objPresupuesto.ObrMonPC != null)
            {
                objMoneda = getCore().readMoneda(objPresupuesto.ObrMonPC);
            }
            else
            {
                VelvoRia.Core.PresupuestosObra.Obras.ObraOrathor objObraOrathor = getCore().readObraOrathor(sObra);
                Empresa objEmpresa = getCore().readEmpresaOrathor(objObraOrathor.Empresa);
                objMoneda = getCore().readMoneda(objEmpresa.MonedaLegal);
            }

            if (objMoneda != null)
            {
                // The result has the form "| code [symbol] |". For example, code X with symbol Y
                // gives "| X [Y] |".
                sMoneda = "| " + objMoneda.Codigo + " [" + objMoneda.Simbolo + "] |";
            }

            return sMoneda;
        }


        #endregion

        #region Eventos

        /// <summary>
        /// Sets up the form on load: the wait animation taken from the main menu, the toolbar, the
        /// main grid's delete lock and one grid manager for each of the three lines grids.
        /// </summary>
        private void FormMedicionesCertificacion_Load(object sender, EventArgs e)
        {
            objAnimacion = new Animacion(((IFormMenuPrincipal)ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal()).GetObjetoAnimacionActivo());

            EdicionComandosToolBar();

            // Rows of the main node grid cannot be deleted.
            objUserControl.Grid.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;

            objUltraGridManagerMedCertificadas = new ZalvovexUltraGridManager(objshmGridLineasCertificadas);
            objUltraGridManagerMedProducidas = new ZalvovexUltraGridManager(objshmGridLineasDescompUnid);
            objUltraGridManagerMedProyectadas = new ZalvovexUltraGridManager(objshmGridLineasProyectadas);

            // Only the certified-lines grid gets delete handlers. The production and project line
            // grids have managers but no delete hooks here.
            objUltraGridManagerMedCertificadas.BeforeDelete += new GridBeforeDeleteEventHandler(objUltraGridManagerMedCertificadas_BeforeDelete);
            objUltraGridManagerMedCertificadas.UserDeletedObjects += new GridUserDeletedObjectsEventHandler(objUltraGridManager_UserDeletedObjects);
        }


        /// <summary>
        /// Sends each command toolbar button to its action by tool key. Keys not listed are
        /// ignored.
        /// </summary>
        private void ToolBarComandos_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "Abrir":
                    AbrirPresupuesto();
                    break;

                case "Refrescar":
                    Refrescar();
                    break;

                case "RECALCULAR_TOT":
                    Eliminar();
                    break;

                case "HojaFinal":
                    HojaFinal();
                    break;

                case "AJUSTAR_SOLO_NIVEL_ACTUAL":
                    AjustarMedicionPorPorcentajeNivelActual();
                    break;

                case "AJUSTAR_NIVEL_ACTUAL_E_INFERIORES":
                    AjustarMedicionPorPorcentajeNivelActualeInferiores();
                    break;

                case "AJUSTAR_TODA_LA_MEDICION":
                    AjustarMedicionPorPorcentaje();
                    break;

                case "SINCRONIZAR_CON_PRESUPUESTO":
                    SincronizarConPresupuesto();
                    break;

                case "GenerarCertificacion":
                    GenerarCertificacion();
                    break;
            }
        }


        /// <summary>
        /// Breadcrumb navigation: it keeps buttons up to the clicked one, reloads that level,
        /// reselects the row the user came from and refreshes any open line panels.
        /// </summary>
        private void ToolBarsNiveles_ToolClick(object sender, ToolClickEventArgs e)
        {
            try
            {
                // Navigation is refused while the grid has a data error, so an invalid edit is not
                // lost by reloading the rows.
                if (objGridMgr.HasDataError)
                    return;

                UltraToolbarsManager objToolbarsManager = (UltraToolbarsManager)sender;

                // Keys are the button indexes assigned by InsertarBotonNivel, so parsing gives the
                // button's position.
                int iBotonPulsado = int.Parse(e.Tool.Key);

                // Se eliminan los botones posteriores al pulsado
                for (int i = objToolbarsManager.Tools.Count - 1; i > iBotonPulsado; i--)
                {
                    objHistorialNodos.Remove(objToolbarsManager.Tools[i].Key);
                    objToolbarsManager.Tools.RemoveAt(i);
                }

                NodoMedicionCertificacion objNodo = objHistorialNodos[e.Tool.Key];

                // The hash of the previous parent is saved before objPadreActual changes, so the
                // matching row can be found after the reload.
                int iHashPadreAnterior = objPadreActual.GetHashCode();

                objPadreActual = objNodo;

                // A chapter with a negative level is the root created by CargarDatosPresupuesto,
                // so it reloads the top level. Any other node reloads its children.
                if (objNodo.ElementoPresupuesto.Elemento is VelvoRia.Core.PresupuestosObra.Presupuestos.Capitulo
                    && ((VelvoRia.Core.PresupuestosObra.Presupuestos.Capitulo)(objNodo.ElementoPresupuesto.Elemento)).Nivel < 0)
                {
                    LeerNodosRaiz();
                }
                else
                {
                    LeerNodosHijos(objNodo);
                }

                // The node is tagged as reached through navigation.
                objNodo.ElementoPresupuesto.Origen = VelvoRia.Core.PresupuestosObra.Presupuestos.Origen.NAVEGACION;

                // Se activa la fila del nodo desde el que se ha navegado
                foreach (UltraGridRow objRow in objGridMgr.Grid.Rows)
                {
                    // Rows are matched by the hash code of their bound object, and the first match
                    // becomes active, so the user lands on the node they came from.
                    if (objRow != null && objRow.ListObject.GetHashCode() == iHashPadreAnterior)
                    {
                        objRow.Activate();
                        break;
                    }
                }

                // With the lower panel open, only panels that are not collapsed are reloaded, and
                // only for a decomposed item. For any other row type the lower panel is hidden.
                if (!objsplitContainerPrincipal.Panel2Collapsed)
                {
                    // This relies on a row having been activated. If none matched, ActiveRow may
                    // be missing and the error is shown by the catch.
                    objNodo = (NodoMedicionCertificacion)objUserControl.Grid.ActiveRow.ListObject;

                    if (objNodo.ElementoPresupuesto.TipoNodo == VelvoRia.Core.PresupuestosObra.Presupuestos.TipoNodoPres.DESCOMPUESTO)
                    {
                        objMedCerti = objNodo.ElementoMedicionCertificacion;

                        if (!this.PanelLineasCertificacionColapsado)
                        {
                            this.LoadLineasMedicionCertificacion();
                        }

                        if (!this.PanelLineasProduccionColapsado)
                        {
                            this.LoadLineasMedicionProduccion();
                        }

                        if (!this.PanelLineasProyectoColapsado)
                        {
                            this.LoadLineasMedicionProyecto();
                        }
                    }
                    else
                    {
                        objsplitContainerPrincipal.Panel2Collapsed = true;
                    }
                }
            }
            catch (Exception ex)
            {
                FormException ventanaException = new FormException(ex);
                ventanaException.Show();
            }
        }


        /// <summary>
        /// Commits edits to the certified-quantity or percentage cells of decomposed items by
        /// comparing the value before the edit with the value after it.
        /// </summary>
        private void Grid_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                // oCellOldValue holds the cell value before editing. It is unboxed as decimal, so
                // it must hold a decimal for these two columns.
                object oValorAnterior = oCellOldValue;

                UltraGridCell objCelda = objGridMgr.Grid.ActiveCell;

                // With no active cell, or a row without a node, there is nothing to compare.
                if (objCelda == null)
                    return;

                NodoMedicionCertificacion objNodo = (NodoMedicionCertificacion)objCelda.Row.ListObject;

                if (objNodo == null)
                    return;

                switch (objCelda.Column.Key)
                {
                    case COL_MEDIDAS_CERTIFICADAS:
                        {
                            decimal dValorAnterior = (decimal)oValorAnterior;
                            decimal dValorNuevo = 0;

                            // A cleared cell counts as zero.
                            if (objCelda.Value != null)
                            {
                                dValorNuevo = (decimal)objCelda.Value;
                            }

                            if (dValorNuevo != dValorAnterior
                                && objNodo.ElementoPresupuesto.TipoNodo == VelvoRia.Core.PresupuestosObra.Presupuestos.TipoNodoPres.DESCOMPUESTO)
                            {
                                MedicionCertificacion objMedicion = objNodo.ElementoMedicionCertificacion;

                                // The stored lines are compared with the new total, so retyping a
                                // value that already matches the lines writes nothing.
                                decimal dTotalLineas = getCore().getTotalLineasMedicionCertificacion(objMedicion.Obra, objMedicion.Presupuesto, objMedicion.Codigo, objMedicion.Linea);

                                if (dTotalLineas != dValorNuevo)
                                {
                                    BusinessContainer<LineaMedicionCertificacion> objLineas = getCore().readLineasMedicionCertificacion(objMedicion.Obra, objMedicion.Presupuesto, objMedicion.Codigo, objMedicion.Linea);

                                    // For example, a certified quantity changed from 10 to 12 with
                                    // no stored lines inserts one line of 12 and sets UltimaLinea
                                    // to 1 without asking.
                                    if (objLineas.Count == 0)
                                    {
                                        getCore().insertarLineaMedicionCertificacion(objMedicion.Obra, objMedicion.Presupuesto, objMedicion.Codigo, objMedicion.Linea, dValorNuevo);
                                        objMedicion.UltimaLinea = 1;
                                        getCore().updateMedicionCertificacion(objMedicion);
                                    }
                                    else if (ZalvovexMessageBox.Show("La cantidad de unidades introducida no coincide con la almacenada.\n\n¿Desea confirmar el cambio?", "Información", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question) == DialogResult.Yes)
                                    {
                                        // This line object only carries the keys identifying which
                                        // measurement's lines deleteLineasMedicionCertificacion
                                        // removes.
                                        LineaMedicionCertificacion objLinea = getCore().createLineaMedicionCertificacion();
                                        objLinea.Obra = objMedicion.Obra;
                                        objLinea.Presupuesto = objMedicion.Presupuesto;
                                        objLinea.Codigo = objMedicion.Codigo;
                                        objLinea.LineaDescomp = objMedicion.Linea;

                                        getCore().deleteLineasMedicionCertificacion(objLinea);
                                        getCore().insertarLineaMedicionCertificacion(objMedicion.Obra, objMedicion.Presupuesto, objMedicion.Codigo, objMedicion.Linea, dValorNuevo);
                                        objMedicion.UltimaLinea = 1;
                                        getCore().updateMedicionCertificacion(objMedicion);
                                    }
                                    else
                                    {
                                        // A no restores the previous value in the cell and
                                        // repaints the row, so nothing is written.
                                        objCelda.Value = dValorAnterior;
                                        objCelda.Row.Refresh();
                                    }

                                    // The certification lines panel is reloaded only when it is
                                    // visible, so it shows the rewritten lines.
                                    if (!objsplitContainerPrincipal.Panel2Collapsed && !this.PanelLineasCertificacionColapsado)
                                    {
                                        this.LoadLineasMedicionCertificacion();
                                    }
                                }
                            }
                        }
                        break;

                    case COL_MEDIDAS_PORCENTAJE:
                        {
                            decimal dPorcentajeAnterior = (decimal)oValorAnterior;
                            decimal dPorcentajeNuevo = 0;

                            if (objCelda.Value != null)
                            {
                                dPorcentajeNuevo = (decimal)objCelda.Value;
                            }

                            if (dPorcentajeNuevo != dPorcentajeAnterior
                                && objNodo.ElementoPresupuesto.TipoNodo == VelvoRia.Core.PresupuestosObra.Presupuestos.TipoNodoPres.DESCOMPUESTO)
                            {
                                MedicionCertificacion objMedicion = objNodo.ElementoMedicionCertificacion;

                                decimal dTotalLineas = getCore().getTotalLineasMedicionCertificacion(objMedicion.Obra, objMedicion.Presupuesto, objMedicion.Codigo, objMedicion.Linea);

                                // The percentage adjustment is applied only when the measurement's
                                // certified quantity differs from the total of its stored lines.
                                if (objMedicion.MedidasCertificadas != dTotalLineas)
                                {
                                    getCore().ajusteMedicionCertificacionByPorcentaje(objMedicion, dPorcentajeNuevo);

                                    if (!objsplitContainerPrincipal.Panel2Collapsed && !this.PanelLineasCertificacionColapsado)
                                    {
                                        this.LoadLineasMedicionCertificacion();
                                    }
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                FormException ventanaException = new FormException(ex);
                ventanaException.Show();
            }
        }

        #endregion
    }
}
