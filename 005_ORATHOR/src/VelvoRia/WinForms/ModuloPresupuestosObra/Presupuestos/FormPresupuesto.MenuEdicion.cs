/*
 * Implements the budget form's level-navigation toolbar and its edit-menu actions over a grid of
 * NodoPresupuesto rows. Each "puedo…" predicate checks the current parent level
 * (getSubpantalla().NodoPadre) or the selected grid row to decide whether an action applies. The
 * matching handler builds a domain element through getCore(), wraps it in a NodoPresupuesto whose
 * Padre is the current level, and adds it through GridManager; when the add succeeds, it opens the
 * code cell for editing. Changes to existing rows call setModified on the node, and confirmar
 * saves the grid and commits the transaction. Copy and paste share the nodosOrigen list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinStatusBar;
using BradeRen.Utils;
using GarlaVan;
using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms.Util;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.PresupuestosObra.Precios;
using VelvoRia.Core.PresupuestosObra.Mediciones;

namespace VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos
{
    public partial class FormPresupuesto : FormKey, IScreenId
    {
        #region TOOLBAR NAVEGACION

        /// <summary>
        /// Appends a button for the node to the navigation toolbar, keyed by the tool count before
        /// the add. It also stores the node in HistorialNodos under that key, so a button key can
        /// be mapped back to its node. A root node gets the caption "Nivel cero" and no image, and
        /// the toolbar is cleared first, so the root button always starts the trail with key "0".
        /// </summary>
        private void insertarBotonNivel(NodoPresupuesto objNodo)
        {
            string sCaption = string.Empty;
            string sToolTipText = string.Empty;
            // Every branch of the switch below reassigns this value; the root branches set it to
            // null.
            Image imgImagen = getImagenNodo(objNodo);

            switch (objNodo.TipoNodo)
            {
                case TipoNodoPres.CAPITULO :
                    // A negative Nivel marks the root chapter; chapters at level 0 and deeper get
                    // a normal button.
                    if (((Capitulo)objNodo.Elemento).Nivel >= 0)
                    {
                        sCaption = objNodo.Descripcion;
                        sToolTipText = "Navegar a " + getTextoNodo(objNodo);
                        imgImagen = getImagenNodo(objNodo);
                    }
                    else
                    {
                        sCaption = "Nivel cero";
                        sToolTipText = "Navegar al nivel cero.";
                        // Clearing happens before the key is computed further down, so the count
                        // is 0 and the root button takes key "0".
                        getSubpantalla().UserControlPresupuesto.ToolBarsNiveles.Tools.Clear();
                        imgImagen = null;
                    }
                    break;

                case TipoNodoPres.TARIFA:
                    // A price level with IdNivelPadre of -1 or lower has no parent and is treated
                    // as the root, like a chapter with a negative Nivel.
                    if (((NivelPrecios)objNodo.Elemento).IdNivelPadre > -1)
                    {
                        sCaption = objNodo.Descripcion;
                        sToolTipText = "Navegar a " + getTextoNodo(objNodo);
                        imgImagen = getImagenNodo(objNodo);
                    }
                    else
                    {
                        sCaption = "Nivel cero";
                        sToolTipText = "Navegar al nivel cero.";
                        getSubpantalla().UserControlPresupuesto.ToolBarsNiveles.Tools.Clear();
                        imgImagen = null;
                    }
                    break;

                default:
                    sCaption = objNodo.Descripcion;
                    sToolTipText = "Navegar a " + getTextoNodo(objNodo);
                    imgImagen = getImagenNodo(objNodo);
                    break;
            }

            // Creamos el botón
            string sKey = getSubpantalla().UserControlPresupuesto.ToolBarsNiveles.Tools.Count.ToString();
            ButtonTool objButton = new ButtonTool(sKey);
            objButton.SharedProps.Caption = sCaption;
            objButton.SharedProps.AppearancesSmall.Appearance.Image = imgImagen;
            objButton.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            objButton.SharedProps.ToolTipText = sToolTipText;

            // After the toolbar is cleared, keys restart at "0" and collide with old entries, so
            // a key already in the history gets its stored node replaced here.
            if (!getSubpantalla().HistorialNodos.ContainsKey(objButton.Key))
            {
                getSubpantalla().HistorialNodos.Add(objButton.Key, objNodo);
            }
            else
            {
                getSubpantalla().HistorialNodos[objButton.Key] = objNodo;
            }

            getSubpantalla().UserControlPresupuesto.ToolBarsNiveles.Tools.Add(objButton);
            ((UltraToolbarBase)getSubpantalla().UserControlPresupuesto.ToolBarsNiveles.Toolbars["objToolbar"]).Tools.AddTool(sKey);
        }

        /// <summary>
        /// Builds the warning text from the node's type, code and description and shows it in a
        /// message box. It needs only the node, which is why it is static.
        /// </summary>
        private static void mensajeObjetoBloqueado(NodoPresupuesto objNodo)
        {
            string sDescripcionError = "El " + objNodo.TipoNodo.ToString() + " " + objNodo.Codigo + ", " +
                                       objNodo.Descripcion + " está bloquedado por otro usuario u otro proceso.";

            ZalvovexMessageBox.Show(sDescripcionError, "Atención:");
        }

        #endregion 

        #region MENU EDICION

        /// <summary>
        /// Leaving edit mode first pushes any half-typed cell value into the bound object before
        /// SaveToDataBase runs. The commit happens only when the core reports a user-handled
        /// transaction and the grid manager has none active. A failed commit is reported in a
        /// non-modal FormException window.
        /// </summary>
        private void confirmar()
        {
            // Antes de emitir el mensaje salimos de modo edición.
            getSubpantalla().GridManager.Grid.PerformAction(UltraGridAction.ExitEditMode);
            getSubpantalla().GridManager.SaveToDataBase();

            try
            {
                if (getCore().isUserHandledTransaction() &&
                    !getSubpantalla().GridManager.HasActiveTransaction)
                {
                    getCore().commitTransaction();
                }
            }
            catch (Exception objException)
            {
                FormException f = new FormException(objException);
                f.Show();
            }
        }

        /// <summary>
        /// Checks that the grid's last row exists and has the named column, then activates that
        /// column in the active row and enters edit mode. Every create handler calls it after a
        /// successful GridManager.Add, so the user can type the new element's code straight away.
        /// </summary>
        private void editarCelda(string sColumna)
        {
            int iCount = getSubpantalla().GridManager.Grid.Rows.Count;
            UltraGridRow objRow = getSubpantalla().GridManager.Grid.Rows[iCount - 1];
            if (objRow != null && objRow.Cells[sColumna] != null)
            {
                getSubpantalla().GridManager.Grid.ActiveRow.Cells[sColumna].Activate();
                getSubpantalla().GridManager.Grid.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        #endregion

        #region MENU EDICION - PARTIDAS

        /// <summary>
        /// Returns false for a null cell and for any row that is not a UNIDAD_OBRA or
        /// TARIFA_DESCOMPUESTO. For those two types, it returns the node's IsPartida, so only rows
        /// that are already a partida can have it removed.
        /// </summary>
        private bool puedoQuitarPartida(UltraGridCell objCell)
        {
            if (objCell != null)
            {
                UltraGridRow objFila;

                // Fila
                objFila = objCell.Row;

                // Partida
                NodoPresupuesto objNodo = (NodoPresupuesto)objFila.ListObject;

                bool bPartida = objNodo != null &&
                     (objNodo.TipoNodo == TipoNodoPres.UNIDAD_OBRA ||
                      objNodo.TipoNodo == TipoNodoPres.TARIFA_DESCOMPUESTO);

                if (bPartida)
                {
                    return objNodo.IsPartida;
                }
            }

            return false;
        }

        /// <summary>
        /// Works on the active row and ignores node types other than UNIDAD_OBRA and
        /// TARIFA_DESCOMPUESTO. It removes the partida, flags a price change, saves the grid, and
        /// then calls presentarPartida with false on the row's cost-price cell. Exceptions are
        /// shown in a non-modal FormException.
        /// </summary>
        private void quitarPartida(object sender, System.EventArgs e)
        {
            try
            {
                UltraGridRow objRow = getSubpantalla().GridManager.Grid.ActiveRow;
                if (objRow != null)
                {
                    // Recojo el objeto de la Fila
                    object objetoSeleccionado = objRow.ListObject;
                    // The cost-price cell is captured before QuitarPartida and the save, and that
                    // same cell is later passed to presentarPartida.
                    UltraGridCell objPrecioCosto = objRow.Cells[COL_PRECIO_COSTO];

                    NodoPresupuesto objNodo = (NodoPresupuesto)objetoSeleccionado;

                    if (objNodo.TipoNodo == TipoNodoPres.UNIDAD_OBRA ||
                        objNodo.TipoNodo == TipoNodoPres.TARIFA_DESCOMPUESTO)
                    {
                        objNodo.QuitarPartida();
                        // The flag is set before SaveToDataBase, so it is already on the node when
                        // the grid is saved.
                        objNodo.HayCambioPrecio = true;

                        getSubpantalla().GridManager.SaveToDataBase();

                        presentarPartida(objPrecioCosto, false);
                    }
                }
            }
            catch (Exception objException)
            {
                FormException f = new FormException(objException);
                f.Show();
            }
        }
        #endregion  

        #region MENU EDICION - CAPITULOS

        /// <summary>
        /// Allowed only under a chapter whose Niveles array has room for one more level. Example:
        /// with 3 entries in Niveles and a parent at Nivel 1, 3 &gt; 2 is true and the child will
        /// be at level 2. With the parent at Nivel 2, 3 &gt; 3 is false. Under the root (Nivel -1),
        /// the test is Niveles.Length &gt; 0.
        /// </summary>
        private bool puedoAgregarCapitulo()
        {
            NodoPresupuesto objNodoPadre = getSubpantalla().NodoPadre;

            return
                objNodoPadre.Elemento is Capitulo &&
                ((Capitulo)objNodoPadre.Elemento).Niveles.Length > ((Capitulo)objNodoPadre.Elemento).Nivel + 1;
        }


        /// <summary>
        /// The new chapter sits one level below its parent and gets the screen's Obra, Presupuesto
        /// and rounding digits. If GridManager.Add accepts it, the code cell opens for editing.
        /// Errors are shown in a modal FormException.
        /// </summary>
        private void crearCapitulo(object sender, System.EventArgs e)
        {
            try
            {
                // Obtenemos el nodo padre y el capitulo
                NodoPresupuesto objNodoPadre = getSubpantalla().NodoPadre;
                Capitulo objCapituloPadre = (Capitulo)objNodoPadre.Elemento;

                Capitulo objCapitulo = getCore().createCapitulo();
                objCapitulo.Obra = getSubpantalla().Obra;
                objCapitulo.Presupuesto = getSubpantalla().Presupuesto;
                objCapitulo.Nivel = objCapituloPadre.Nivel + 1;
                // This assigns the parent's array reference, so parent and child share one Niveles
                // array, and the depth check in puedoAgregarCapitulo keeps working on deeper
                // levels.
                objCapitulo.Niveles = objCapituloPadre.Niveles;

                NodoPresupuesto objNodo = getCore().createNodoPresupuesto(TipoNodoPres.CAPITULO);
                objNodo.Padre = objNodoPadre;
                objNodo.Elemento = objCapitulo;
                objNodo.DigitosTotalCosto = getSubpantalla().DigitosCalculoCosto;
                objNodo.DigitosTotalVenta = getSubpantalla().DigitosCalculoVenta;

                if (getSubpantalla().GridManager.Add(objNodo))
                {
                    editarCelda(COL_CODIGO);
                }
            }
            catch (Exception objException)
            {
                FormException f = new FormException(objException);
                f.ShowDialog();
            }
        }

        #endregion   

        #region MENU EDICION - DESCOMPUESTOS

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, this reads as (a chapter at Nivel 0 or deeper)
        /// or (a Descompuesto that is neither a partida nor disabled). The root chapter is
        /// therefore excluded.
        /// </summary>
        private bool puedoAgregarDescompuesto()
        {
            NodoPresupuesto objNodo = getSubpantalla().NodoPadre;

            return
                objNodo.Elemento is Capitulo && ((Capitulo)objNodo.Elemento).Nivel >= 0 ||
                objNodo.Elemento is Descompuesto && !objNodo.IsPartida && !objNodo.Disabled;
        }

        private Image getIconoItemDescompuesto()
        {
            Image imgTipoDescompuesto = null;

            NodoPresupuesto objNodo = getSubpantalla().NodoPadre;
            // A CAPITULO or TARIFA parent uses image 1 of objImageList; any other parent uses
            // image 6.
            imgTipoDescompuesto = (objNodo.TipoNodo == TipoNodoPres.CAPITULO || objNodo.TipoNodo == TipoNodoPres.TARIFA)
                                    ? objImageList.Images[1] : objImageList.Images[6];

            return imgTipoDescompuesto;
        }

        private string getTextItemDescompuesto()
        {
            string sTipoDescompuesto = string.Empty;

            NodoPresupuesto objNodo = getSubpantalla().NodoPadre;
            // Only a CAPITULO parent selects STR_NUEVO_UNIDAD_OBRA. A TARIFA parent falls to
            // STR_NUEVO_DESCOMPUESTO, even though the icon above groups TARIFA with CAPITULO.
            sTipoDescompuesto = (objNodo.TipoNodo == TipoNodoPres.CAPITULO) ? STR_NUEVO_UNIDAD_OBRA : STR_NUEVO_DESCOMPUESTO;

            return sTipoDescompuesto;
        }

        /// <summary>
        /// Creates a Descompuesto under the current level and always wraps it in a UNIDAD_OBRA
        /// node. Under a chapter, it gets Tipo "1", the chapter's code and
        /// CertificacionPorMediciones "S". Under another descompuesto, it gets Tipo "2" and
        /// inherits the parent's Capitulo. Any non-chapter parent is cast to Descompuesto, which
        /// puedoAgregarDescompuesto guarantees.
        /// </summary>
        private void crearDescompuesto(object sender, System.EventArgs e)
        {
            try
            {
                // Obtenemos el nodo padre y el capitulo
                Capitulo objCapituloPadre = null;
                Descompuesto objDescompuestoPadre = null;
                NodoPresupuesto objNodoPadre = getSubpantalla().NodoPadre;
                bool bEsCapitulo = getSubpantalla().NodoPadre.TipoNodo == TipoNodoPres.CAPITULO;

                Descompuesto objDescompuesto = getCore().createDescompuesto();
                objDescompuesto.Obra = getSubpantalla().Obra;
                objDescompuesto.Presupuesto = getSubpantalla().Presupuesto;
                objDescompuesto.Contrato = 1; //Por defecto en este contrato

                if (bEsCapitulo)
                {
                    objCapituloPadre = (Capitulo)objNodoPadre.Elemento;
                    objDescompuesto.Tipo = "1";
                    objDescompuesto.Capitulo = objCapituloPadre.Codigo;
                    objDescompuesto.CertificacionPorMediciones = "S";
                }
                else
                {
                    objDescompuestoPadre = (Descompuesto)objNodoPadre.Elemento;
                    objDescompuesto.Tipo = "2";
                    objDescompuesto.Capitulo = objDescompuestoPadre.Capitulo;
                    // Links the child to the code that identifies its parent. A Tipo "1" parent
                    // contributes its CodigoUnidadObra; a Tipo "2" parent contributes its
                    // CodigoSubdescompuesto, so each nested level points at the one directly above
                    // it.
                    objDescompuesto.CodigoPadreSubdescompuesto = objDescompuestoPadre.Tipo == "1"
                                        ? objDescompuestoPadre.CodigoUnidadObra
                                        : objDescompuestoPadre.CodigoSubdescompuesto;
                }

                NodoPresupuesto objNodo = getCore().createNodoPresupuesto(TipoNodoPres.UNIDAD_OBRA);
                objNodo.Padre = objNodoPadre;
                objNodo.Elemento = objDescompuesto;
                objNodo.DigitosTotalCosto = getSubpantalla().DigitosCalculoCosto;
                objNodo.DigitosTotalVenta = getSubpantalla().DigitosCalculoVenta;

                if (getSubpantalla().GridManager.Add(objNodo))
                {
                    editarCelda(COL_CODIGO);
                }
            }
            catch (Exception objException)
            {
                FormException f = new FormException(objException);
                f.ShowDialog();
            }
        }

        #endregion   

        #region MENU EDICION - UNITARIOS

        private bool puedoAgregarUnitario()
        {
            NodoPresupuesto objNodo = getSubpantalla().NodoPadre;

            // A unitario can only go under a Descompuesto that is neither a partida nor disabled.
            // This is the same condition as the second half of puedoAgregarDescompuesto.
            return objNodo.Elemento is Descompuesto && !objNodo.IsPartida && !objNodo.Disabled;
        }

        /// <summary>
        /// Creates a Unitario under the current Descompuesto level, storing the given code as its
        /// Naturaleza and the parent's Codigo as DescompuestoPadre. The parent is cast to
        /// Descompuesto, so puedoAgregarUnitario must hold first.
        /// </summary>
        private void crearUnitario(string sTipoUnitario)
        {
            try
            {
                // Obtenemos el nodo padre y el descompuesto
                NodoPresupuesto objNodoPadre = getSubpantalla().NodoPadre;
                Descompuesto objDescompuestoPadre = (Descompuesto)objNodoPadre.Elemento;

                Unitario objUnitario = getCore().createUnitario();
                objUnitario.Obra = getSubpantalla().Obra;
                objUnitario.Presupuesto = getSubpantalla().Presupuesto;
                objUnitario.DescompuestoPadre = objDescompuestoPadre.Codigo;
                objUnitario.Naturaleza = sTipoUnitario;

                NodoPresupuesto objNodo = getCore().createNodoPresupuesto(TipoNodoPres.UNITARIO);
                objNodo.Padre = objNodoPadre;
                objNodo.Elemento = objUnitario;
                objNodo.DigitosTotalCosto = getSubpantalla().DigitosCalculoCosto;
                objNodo.DigitosTotalVenta = getSubpantalla().DigitosCalculoVenta;

                if (getSubpantalla().GridManager.Add(objNodo))
                {
                    editarCelda(COL_CODIGO); 
                }
            }
            catch (Exception objException)
            {
                FormException f = new FormException(objException);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// This handler and the next three differ only in the nature code they pass to
        /// crearUnitario.
        /// </summary>
        private void crearUnitarioMAQ(object sender, System.EventArgs e)
        {
            crearUnitario("MAQ");
        }

        private void crearUnitarioGGE(object sender, System.EventArgs e)
        {
            crearUnitario("GGE");
        }

        private void crearUnitarioMAO(object sender, System.EventArgs e)
        {
            crearUnitario("MAO");
        }

        private void crearUnitarioMAT(object sender, System.EventArgs e)
        {
            crearUnitario("MAT");
        }

        #endregion

        #region MENU EDICION - CAMBIO NATURALEZA UNITARIOS

        /// <summary>
        /// Requires a selected UNITARIO row, with the current parent level neither a partida nor
        /// disabled. A null selection short-circuits to false.
        /// </summary>
        private bool puedoCambiarNaturalezaUnitario()
        {
            NodoPresupuesto objNodoSeleccionado = (NodoPresupuesto)getSubpantalla().GridManager.GetSelectedObject();
            NodoPresupuesto objNodoPadre = getSubpantalla().NodoPadre;

            return
                objNodoSeleccionado != null &&
                objNodoSeleccionado.TipoNodo == TipoNodoPres.UNITARIO &&
                !objNodoPadre.IsPartida && !objNodoPadre.Disabled;
        }

        /// <summary>
        /// Does nothing when the nature is already the requested one. Otherwise it updates the
        /// Unitario, marks the node modified, and redraws the image cell of the active row from the
        /// updated node, because getImagenNodo reflects the new nature. This assumes the selected
        /// object is the active row.
        /// </summary>
        private void cambiarNaturalezaUnitario(string sTipoUnitario)
        {
            try
            {
                NodoPresupuesto objNodoSeleccionado = (NodoPresupuesto)getSubpantalla().GridManager.GetSelectedObject();

                Unitario objUnitario = (Unitario)objNodoSeleccionado.Elemento;

                if (objUnitario.Naturaleza != sTipoUnitario)
                {
                    objUnitario.Naturaleza = sTipoUnitario;
                    objNodoSeleccionado.setModified();

                    getSubpantalla().GridManager.Grid.ActiveRow.Cells[COL_IMAGEN].Appearance.ImageBackground = getImagenNodo(objNodoSeleccionado);
                }
            }
            catch (Exception objException)
            {
                FormException f = new FormException(objException);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// This handler and the next three differ only in the nature code they pass to
        /// cambiarNaturalezaUnitario.
        /// </summary>
        private void cambiarNaturalezaUnitarioMAQ(object sender, System.EventArgs e)
        {
            cambiarNaturalezaUnitario("MAQ");
        }

        private void cambiarNaturalezaUnitarioGGE(object sender, System.EventArgs e)
        {
            cambiarNaturalezaUnitario("GGE");
        }

        private void cambiarNaturalezaUnitarioMAO(object sender, System.EventArgs e)
        {
            cambiarNaturalezaUnitario("MAO");
        }

        private void cambiarNaturalezaUnitarioMAT(object sender, System.EventArgs e)
        {
            cambiarNaturalezaUnitario("MAT");
        }

        #endregion  

        #region MENU EDICION - CERTIFICACION UNITARIOS
        private bool puedoCertificarMediciones()
        {
            NodoPresupuesto objNodo = (NodoPresupuesto)getSubpantalla().GridManager.GetSelectedObject();
            // Any selected row whose element is a Descompuesto qualifies, whatever its Tipo.
            return objNodo != null && objNodo.Elemento is Descompuesto;
        }

        /// <summary>
        /// Toggles the selected descompuesto's CertificacionPorMediciones flag and marks the node
        /// modified so the change is picked up when the grid is saved.
        /// </summary>
        private void certificarMediciones(object sender, System.EventArgs e)
        {
            ToolStripMenuItem objMenu = (ToolStripMenuItem)sender;

            NodoPresupuesto objNodo = (NodoPresupuesto)getSubpantalla().GridManager.GetSelectedObject();
            if (objNodo != null)
            {
                Descompuesto objUnidadObra = (Descompuesto)objNodo.Elemento;
                // Only "S" turns into "N"; "N" and any other value, including null, become "S".
                objUnidadObra.CertificacionPorMediciones = (objUnidadObra.CertificacionPorMediciones == "S") ? "N" : "S";
                objNodo.setModified();
            }
        }
        #endregion  

        #region MENU EDICION - SUBCONTRATAR UNITARIOS

        /// <summary>
        /// A chapter qualifies when it has no subcontracted children. A unidad de obra qualifies
        /// only when it is Tipo "1" and has no subcontracted parent. Every other node type, or no
        /// active row, gives false. An exception is shown in a modal FormException, and the method
        /// then returns false.
        /// </summary>
        private bool puedoSubcontratar()
        {
            try
            {
                UltraGridRow objRow = getSubpantalla().GridManager.Grid.ActiveRow;

                if (objRow != null)
                {
                    NodoPresupuesto objNodo = (NodoPresupuesto)objRow.ListObject;
                    switch (objNodo.TipoNodo)
                    {
                        case TipoNodoPres.CAPITULO:
                            Capitulo objCapitulo = (Capitulo)((NodoPresupuesto)objRow.ListObject).Elemento;
                            return !objCapitulo.HayHijosSubcontratados;

                        case TipoNodoPres.UNIDAD_OBRA:
                            Descompuesto objUdObra = (Descompuesto)((NodoPresupuesto)objRow.ListObject).Elemento;

                            return objUdObra.Tipo == "1" && !objUdObra.HayPadreSucontratado;
                    }
                }

                return false;
            }
            catch (Exception objException)
            {
                FormException f = new FormException(objException);
                f.ShowDialog();
            }

            return false;
        }

        /// <summary>
        /// Opens the subcontracting dialog for the active chapter or Tipo "1" unidad de obra. On
        /// OK, it stores the dialog's new state, sets HaySubcontrata and marks the node modified.
        /// The using blocks dispose each dialog on every path.
        /// </summary>
        private void subcontratar(object sender, System.EventArgs e)
        {
            try
            {
                UltraGridRow objRow = getSubpantalla().GridManager.Grid.ActiveRow;

                if (objRow != null)
                {
                    NodoPresupuesto objNodo = (NodoPresupuesto)objRow.ListObject;

                    switch (objNodo.TipoNodo)
                    {
                        case TipoNodoPres.CAPITULO:
                            Capitulo objCapitulo = (Capitulo)((NodoPresupuesto)objRow.ListObject).Elemento;

                            using (FormSubcontratasCapitulo f = new FormSubcontratasCapitulo(objCapitulo))
                            {
                                if (f.ShowDialog() == DialogResult.OK)
                                {
                                    objNodo.Subcontrata = f.getNuevoEstado();
                                    objNodo.HaySubcontrata = true;
                                    objNodo.setModified();
                                }
                            }
                            break;

                        case TipoNodoPres.UNIDAD_OBRA:
                            Descompuesto objUdObra = (Descompuesto)((NodoPresupuesto)objRow.ListObject).Elemento;
                            if (objUdObra.Tipo == "1")
                            {
                                // A Tipo "1" descompuesto is created directly under a chapter in
                                // crearDescompuesto, so its parent element is cast to Capitulo
                                // here.
                                Capitulo objCapituloPadre = (Capitulo)objNodo.Padre.Elemento;
                                using (FormSubcontratasUnidadObra f = new FormSubcontratasUnidadObra(objCapituloPadre, objUdObra))
                                {
                                    if (f.ShowDialog() == DialogResult.OK)
                                    {
                                        objNodo.Subcontrata = f.getNuevoEstado();
                                        objNodo.HaySubcontrata = true;
                                        objNodo.setModified();
                                    }
                                }
                            }
                            break;
                    }
                }
            }
            catch (Exception objException)
            {
                FormException f = new FormException(objException);
                f.ShowDialog();
            }
        }

        #endregion  

        #region MENU EDICION - COPIAR/PEGAR NODOS

        private bool puedoPegar()
        {
            // Any number of copied nodes enables a plain paste.
            return (nodosOrigen.Count > 0);
        }

        private bool puedoPegarComo()
        {
            // "Paste as" needs exactly one copied node whose element is a budget or price
            // descompuesto or unitario, since the user supplies a single new code for it.
            return nodosOrigen.Count == 1 &&
                (nodosOrigen[0].Elemento is Descompuesto || nodosOrigen[0].Elemento is DescompuestoPrecios || 
                  nodosOrigen[0].Elemento is Unitario || nodosOrigen[0].Elemento is UnitarioPrecios);
        }

        private bool puedoPegarCapituloConParametros()
        {
            // Requires a single copied chapter from the same Obra and Presupuesto as the current
            // screen. The current level must also sit at the same navigation depth as the copied
            // chapter's original parent.
            return nodosOrigen.Count == 1 && 
                nodosOrigen[0].Elemento is Capitulo && 
                getSubpantalla().Obra == nodosOrigen[0].Obra &&
                getSubpantalla().Presupuesto == nodosOrigen[0].Presupuesto &&
                getSubpantalla().NodoPadre.NivelProfundidadNavegacion == nodosOrigen[0].Padre.NivelProfundidadNavegacion;
        }

        private void copiar(object sender, System.EventArgs e)
        {
            copiarNodos();
        }

        private void pegar(object sender, System.EventArgs e)
        {
            // Passes string.Empty rather than a user-entered code, which is what distinguishes
            // this handler from pegarComo.
            pegarNodos(string.Empty);
        }

        private void pegarComo(object sender, System.EventArgs e)
        {
            // The prompt label goes through Regionalizar.traducirTexto. If the user cancels the
            // small text dialog, nothing is pasted.
            using (TinyTextForm f = new TinyTextForm(Regionalizar.traducirTexto(STR_NUEVO_CODIGO)))
                if (f.ShowDialog() == DialogResult.OK)
                {
                    pegarNodos(f.getText());
                }
        }

        private void pegarCapituloConParametros(object sender, System.EventArgs e)
        {
            // Uses the first copied node, which puedoPegarCapituloConParametros guarantees exists.
            // After OK, the grid is refreshed through refrescar.
            using (FormPegarCapituloConParametros f = new FormPegarCapituloConParametros(this, nodosOrigen[0]))
                if (f.ShowDialog() == DialogResult.OK)
                {
                    f.Close();
                    refrescar();
                }
        }
        #endregion 

        #region MENU EDICION - NIVEL PRECIOS

        private bool puedoAgregarNivelPrecios()
        {
            NodoPresupuesto objNodoPadre = this.getSubpantalla().NodoPadre;
            // New price levels can only be added while the current level is itself a NivelPrecios.
            return objNodoPadre.Elemento is NivelPrecios;
        }

        /// <summary>
        /// Saves pending grid edits first, then creates a level in the screen's MaestroPrecios
        /// whose IdNivelPadre is the current level's IdNivel. Unlike the budget nodes, no rounding
        /// digits are assigned to this node.
        /// </summary>
        private void crearNivelPrecios(object sender, System.EventArgs e)
        {
            try
            {
                getSubpantalla().GridManager.SaveToDataBase();

                // Obtenemos el nodo padre y el nivel padre
                NodoPresupuesto objNodoPadre = getSubpantalla().NodoPadre;
                NivelPrecios objNivelPadre = (NivelPrecios)objNodoPadre.Elemento;

                NivelPrecios objNivel = getCore().createNivelPrecios();
                objNivel.IdBaseDatos = getSubpantalla().MaestroPrecios;
                objNivel.IdNivelPadre = objNivelPadre.IdNivel;

                NodoPresupuesto objNodo = getCore().createNodoPresupuesto(TipoNodoPres.TARIFA);
                objNodo.Padre = objNodoPadre;
                objNodo.Elemento = objNivel;

                if (getSubpantalla().GridManager.Add(objNodo))
                {
                    editarCelda(COL_CODIGO);
                }
            }
            catch (Exception objException)
            {
                FormException f = new FormException(objException);
                f.ShowDialog();
            }
        }
        #endregion

        #region MENU EDICION - DESCOMPUESTO PRECIOS
        private bool puedoAgregarDescompuestoPrecio()
        {
            NodoPresupuesto objNodo = getSubpantalla().NodoPadre;
            // By && precedence, this means a non-root price level (IdNivelPadre 0 or more), or a
            // price descompuesto that is neither a partida nor disabled.
            return objNodo.Elemento is NivelPrecios && ((NivelPrecios)objNodo.Elemento).IdNivelPadre >= 0 ||
                   objNodo.Elemento is DescompuestoPrecios && !objNodo.IsPartida && !objNodo.Disabled;
        }

        /// <summary>
        /// Under a TARIFA parent, the new price descompuesto is tied to that level through IdNivel
        /// and gets Tipo "1". Under any other parent, the parent is cast to DescompuestoPrecios,
        /// the child hangs from its IdDescompuesto, and it gets Tipo "2".
        /// </summary>
        private void crearDescompuestoPrecio(object sender, System.EventArgs e)
        {
            try
            {
                // Obtenemos el nodo padre 
                NodoPresupuesto objNodoPadre = getSubpantalla().NodoPadre;

                DescompuestoPrecios objDescompuesto = getCore().createDescompuestoPrecios();
                objDescompuesto.IdBaseDatos = getSubpantalla().MaestroPrecios;

                if (objNodoPadre.TipoNodo == TipoNodoPres.TARIFA)
                {
                    objDescompuesto.IdNivel = ((NivelPrecios)objNodoPadre.Elemento).IdNivel;
                    objDescompuesto.Tipo = "1";
                }
                else
                {
                    objDescompuesto.IdDescompuestoPadre = ((DescompuestoPrecios)objNodoPadre.Elemento).IdDescompuesto;
                    objDescompuesto.Tipo = "2";
                }

                NodoPresupuesto objNodo = getCore().createNodoPresupuesto(TipoNodoPres.TARIFA_DESCOMPUESTO);
                objNodo.Padre = objNodoPadre;
                objNodo.Elemento = objDescompuesto;

                if (getSubpantalla().GridManager.Add(objNodo))
                {
                    editarCelda(COL_CODIGO);
                }
            }
            catch (Exception objException)
            {
                FormException f = new FormException(objException);
                f.ShowDialog();
            }
        }

        #endregion   

        #region MENU EDICION - UNITARIOS PRECIOS

        private bool puedoAgregarUnitarioPrecio()
        {
            NodoPresupuesto objNodo = getSubpantalla().NodoPadre;

            // By && precedence, this is true for a TARIFA_DESCOMPUESTO that is neither a partida
            // nor disabled, or for any TARIFA level, including the root.
            return objNodo.TipoNodo == TipoNodoPres.TARIFA_DESCOMPUESTO && 
                   !objNodo.IsPartida && !objNodo.Disabled ||
                   objNodo.TipoNodo == TipoNodoPres.TARIFA;
        }

        #endregion
    } 
}
