/*
 * Builds and edits a report configuration shown as a tree, and checks the accounts and totals
 * typed into two grids. loadTree mirrors objConfigInforme.RaizArbol into the UltraTree. Each tree
 * node keeps its NodoInforme in Tag and uses its IdNodo as Key. changeNodoActivo is the single
 * point where a node becomes active: it stores it in objNodoInformeActivo, enables context-menu
 * items and tabs by node type, and loads that node's accounts or totals into the grids' binding
 * sources. Context-menu clicks are sent by item name to the tree operations. F4 replaces the whole
 * configuration with a new empty one.
 */
namespace VelvoRia.WinForms.Contabilidad.InformesContables.CuentasAnuales
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinTree;

    using WelriTor;
    using Zalvovex.Interfaces.Util;
    using VelvoRia.Core;
    using VelvoRia.Core.Contabilidad.InformesContables.CuentasAnuales;
    using Zalvovex.WinForms.Searchs.Implementations.Contabilidad;
    using Zalvovex.WinForms.Util;

    using Contabilidad = VelvoRia.WinForms.Contabilidad;

    public partial class FormConfiguracionInformesContables : FormKey, IScreenId
    {
        #region Universo

        #region General

        #region Metodos privados
        /// <summary>
        /// Right-clicking a node shows the context menu and makes that node the active one.
        /// Clicking empty space does nothing.
        /// </summary>
        private void objZalvovexUltraTreeNodos_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button.Equals(System.Windows.Forms.MouseButtons.Right))
            {
                UltraTreeNode nodoSelecciado = objZalvovexUltraTreeNodos.GetNodeFromPoint(e.X, e.Y);
                if (nodoSelecciado != null)
                {
                    // AfterSelect is detached so setting ActiveNode and Selected below does not
                    // raise it. It is then called once by hand and reattached. Because it gets
                    // null sender and args here, the handler must not rely on either.
                    objZalvovexUltraTreeNodos.AfterSelect -= objZalvovexUltraTreeNodos_AfterSelect;

                    objContextMenu.Show(objZalvovexUltraTreeNodos, e.X, e.Y);
                    objZalvovexUltraTreeNodos.ActiveNode = nodoSelecciado;
                    nodoSelecciado.Selected = true;

                    objZalvovexUltraTreeNodos_AfterSelect(null, null);

                    objZalvovexUltraTreeNodos.AfterSelect += objZalvovexUltraTreeNodos_AfterSelect;
                }
            }
        }

        /// <summary>
        /// Chooses the operation by the clicked ToolStripMenuItem's Name, so menu item names must
        /// match these literals exactly. A name with no case does nothing. Any exception, including
        /// a failed cast of sender, is shown in a FormException instead of propagating.
        /// </summary>
        private void clickMenuItem(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem objMenuItem = (ToolStripMenuItem)sender;

                switch (objMenuItem.Name)
                {
                    case "ADD_NIVEL":
                        {
                            this.agregarNodoNivel();
                            break;
                        }

                    case "ADD_DETALLE":
                        {
                            this.agregarNodoDetalle();
                            break;
                        }

                    case "ADD_TOTAL":
                        {
                            this.agregarNodoTotal();
                            break;
                        }

                    case "DEL_NODO":
                        {
                            // Deleting removes the node together with its whole subtree, so it is
                            // the only operation that asks for confirmation first. Answering No
                            // leaves the tree untouched.
                            DialogResult objDialogResult = ZalvovexMessageBox.Show("¿Desea eliminar el nodo y todos sus hijos?", "Atención", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question);
                            if (objDialogResult == DialogResult.Yes)
                            {
                                this.eliminarNodo();
                            }

                            break;
                        }

                    case "COPY_NODO":
                        {
                            this.copiarNodo();
                            break;
                        }

                    case "COPY_RAMA":
                        {
                            this.copiarRama();
                            break;
                        }

                    case "PEGAR":
                        {
                            this.pegarNodoRama();
                            break;
                        }

                    case "UP_NODO":
                        {
                            this.moverNodoArriba();
                            break;
                        }

                    case "DOWN_NODO":
                        {
                            this.moverNodoAbajo();
                            break;
                        }
                }
            }
            catch (Exception objException)
            {
                FormException objFormException = new FormException(objException);
                objFormException.Show();
            }
        }

        /// <summary>
        /// Rebuilds the tree from scratch out of objConfigInforme.RaizArbol. Unlike child nodes,
        /// the root's text uses IdInforme rather than Codigo. For example, with IdInforme 5 and
        /// Descripcion "Balance" it shows "5 Balance".
        /// </summary>
        private void loadTree()
        {
            objZalvovexUltraTreeNodos.Nodes.Clear();

            UltraTreeNode nodoDatosRoot = new UltraTreeNode();

            nodoDatosRoot.Text = objConfigInforme.RaizArbol.IdInforme.ToString() + " " + objConfigInforme.RaizArbol.Descripcion.ToString();
            nodoDatosRoot.Key = objConfigInforme.RaizArbol.IdNodo.ToString();
            nodoDatosRoot.Tag = objConfigInforme.RaizArbol;

            nodoDatosRoot.Override.ExpandedNodeAppearance.Image = IxraRex.Imagenes.GetClipBoard();
            nodoDatosRoot.Override.NodeAppearance.Image = IxraRex.Imagenes.GetClipBoard();

            objZalvovexUltraTreeNodos.Nodes.Add(nodoDatosRoot);

            // Children are added only after the root is in the tree, so each agregarNodoTree call
            // has a parent already attached.
            loadTreeRecursivo(nodoDatosRoot);

            nodoDatosRoot.ExpandAll(ExpandAllType.Always);

            objZalvovexTabControl.SelectedTab = objZalvovexTabControl.Tabs[0];

            // Selecting the first node last, after expanding and resetting the tab, leaves the
            // root as the selected node with the first tab showing.
            objZalvovexUltraTreeNodos.PerformAction(UltraTreeAction.SelectFirstNode, true, true);
        }

        /// <summary>
        /// Depth-first walk over NodoInforme.Nodos, so tree order follows the collection order at
        /// each level. Requires the node's Tag to hold a NodoInforme, otherwise the cast throws.
        /// </summary>
        private void loadTreeRecursivo(UltraTreeNode nodoTree)
        {
            NodoInforme objNodoInforme = (NodoInforme)nodoTree.Tag;
            UltraTreeNode nuevoNodoTree;
            foreach (NodoInforme objNodoRecorrido in objNodoInforme.Nodos)
            {
                nuevoNodoTree = agregarNodoTree(nodoTree, objNodoRecorrido);
                loadTreeRecursivo(nuevoNodoTree);
            }
        }

        /// <summary>
        /// Creates one tree node under the given parent and returns it so the caller can recurse
        /// into it. The Key is IdNodo as text, which is what confirmarInsercionPrevia later uses to
        /// find nodes with GetNodeByKey.
        /// </summary>
        private UltraTreeNode agregarNodoTree(UltraTreeNode objNodoTreePadre, NodoInforme objNodo)
        {
            UltraTreeNode objNuevoNodo = new UltraTreeNode();

            objNuevoNodo.Text = objNodo.Codigo + " " + objNodo.Descripcion.ToString();
            objNuevoNodo.Key = objNodo.IdNodo.ToString();
            objNuevoNodo.Tag = objNodo;

            objNodoTreePadre.Nodes.Add(objNuevoNodo);
            // The parent is expanded after every insertion, so a newly added child is visible
            // straight away.
            objNodoTreePadre.ExpandAll();
            // A TipoNodo matching none of the three constants gets no icon override and keeps the
            // tree's default appearance. Level nodes alone get different open and closed images.
            switch (objNodo.TipoNodo)
            {
                case NODO_DETALLE:
                    {
                        objNuevoNodo.Override.ExpandedNodeAppearance.Image = IxraRex.Imagenes.GetPapelCuenta();
                        objNuevoNodo.Override.NodeAppearance.Image = IxraRex.Imagenes.GetPapelCuenta();
                    }

                    break;

                case NODO_NIVEL:
                    {
                        objNuevoNodo.Override.ExpandedNodeAppearance.Image = IxraRex.Imagenes.GetFolderOpen();
                        objNuevoNodo.Override.NodeAppearance.Image = IxraRex.Imagenes.GetFolderClosed();
                    }

                    break;

                case NODO_TOTAL:
                    {
                        objNuevoNodo.Override.ExpandedNodeAppearance.Image = IxraRex.Imagenes.GetSumatoria();
                        objNuevoNodo.Override.NodeAppearance.Image = IxraRex.Imagenes.GetSumatoria();
                    }

                    break;
            }

            return objNuevoNodo;
        }

        /// <summary>
        /// Removes a subtree bottom-up: children are handled first, and then each node is removed
        /// from its parent and disposed.
        /// </summary>
        private void deleteTreeRecursivo(UltraTreeNode nodoTree)
        {
            // The loop runs from the last index down, so removing child i does not shift the
            // children still to be visited.
            for (int i = nodoTree.Nodes.Count - 1; i >= 0; i--)
            {
                this.deleteTreeRecursivo(nodoTree.Nodes[i]);
            }

            nodoTree.Remove();
            nodoTree.Dispose();
        }

        /// <summary>
        /// Deletes a node and then its descendants from the store, parent before children. The
        /// existence check lets nodes that are only in memory be passed over without calling
        /// deleteNodoInforme, while the walk still continues into their children.
        /// </summary>
        private void deleteNodoRecursivo(NodoInforme nodoInforme)
        {
            if (this.getCore().existsNodoInforme(nodoInforme.IdInforme, nodoInforme.IdNodo))
            {
                this.getCore().deleteNodoInforme(nodoInforme.IdInforme, nodoInforme.IdNodo);
            }

            foreach (NodoInforme nodoRecorrido in nodoInforme.Nodos)
            {
                this.deleteNodoRecursivo(nodoRecorrido);
            }
        }

        /// <summary>
        /// Only passes the node's report id and node id to the core; all the reordering is done
        /// there.
        /// </summary>
        private void recalcularOrdenesNodosHermanos(NodoInforme objNodo)
        {
            this.getCore().recalcularOrdenesNodoInforme(objNodo.IdInforme, objNodo.IdNodo);
        }

        /// <summary>
        /// Must be called with objTreeNodeActivo already pointing at the tree node for
        /// nuevoNodoActivo, because actualizarPath at the end reads that field.
        /// </summary>
        private void changeNodoActivo(NodoInforme nuevoNodoActivo)
        {
            try
            {
                objNodoInformeActivo = nuevoNodoActivo;

                // Menu items are addressed by position, so these indexes must stay in step with
                // the order of items in objContextMenu. Items 3 and 6 are enabled for every node
                // except the root.
                objContextMenu.Items[0].Enabled = this.puedoAgregarNivel();
                objContextMenu.Items[1].Enabled = this.puedoAgregarDetalle();
                objContextMenu.Items[2].Enabled = this.puedoAgregarTotales();
                objContextMenu.Items[3].Enabled = true;
                objContextMenu.Items[4].Enabled = this.puedoSubir();
                objContextMenu.Items[5].Enabled = this.puedoBajar();
                objContextMenu.Items[6].Enabled = true;
                objContextMenu.Items[7].Enabled = this.puedoPegar();

                // If TipoNodo matches none of the constants, tipoNodoActivo keeps the value from
                // the previously active node.
                switch (objNodoInformeActivo.TipoNodo)
                {
                    case NODO_NIVEL:
                        // A level node with IdNodo 1 counts as the root. The same id 1 marks the
                        // root in the totals checks and in the totals search button.
                        this.tipoNodoActivo = objNodoInformeActivo.IdNodo == 1 ? TipoNodo.Root : TipoNodo.Nivel;
                        break;

                    case NODO_DETALLE:
                        this.tipoNodoActivo = TipoNodo.Detalle;
                        break;

                    case NODO_TOTAL:
                        this.tipoNodoActivo = TipoNodo.Total;
                        break;
                }


                switch (this.tipoNodoActivo)
                {
                    // The root can't be edited in any tab, and items 3 and 6 are switched off
                    // again after being enabled above.
                    case TipoNodo.Root:
                        this.objZalvovexTabControl.Tabs["GENERAL"].Enabled = false;
                        this.objZalvovexTabControl.Tabs["CUENTAS"].Enabled = false;
                        this.objZalvovexTabControl.Tabs["TOTALES"].Enabled = false;
                        objContextMenu.Items[3].Enabled = false;
                        objContextMenu.Items[6].Enabled = false;
                        break;

                    case TipoNodo.Nivel:
                        this.objZalvovexTabControl.Tabs["GENERAL"].Enabled = true;
                        this.objZalvovexTabControl.Tabs["CUENTAS"].Enabled = false;
                        this.objZalvovexTabControl.Tabs["TOTALES"].Enabled = false;
                        this.objZalvovexGroupBox_generalTotales.Enabled = true;
                        break;

                    case TipoNodo.Detalle:
                        this.objZalvovexTabControl.Tabs["GENERAL"].Enabled = true;
                        this.objZalvovexTabControl.Tabs["CUENTAS"].Enabled = true;
                        this.objZalvovexTabControl.Tabs["TOTALES"].Enabled = false;
                        this.objZalvovexGroupBox_generalTotales.Enabled = false;
                        
                        // Accounts are read again from the core each time a detail node becomes
                        // active. The grid therefore shows the stored state for that node, not
                        // edits left over from a previous node.
                        this.objCuentaInformeContainer = getCore().getCuentasNodoInforme(objNodoInformeActivo.IdInforme, objNodoInformeActivo.IdNodo, objConfigInforme.MaestroCuentas);
                        this.objBindingSourceCuentas.DataSource = this.objCuentaInformeContainer;
                        objZalvovexWinGrid_cuentas.Refresh();
                        break;

                    case TipoNodo.Total:
                        this.objZalvovexTabControl.Tabs["GENERAL"].Enabled = true;
                        this.objZalvovexTabControl.Tabs["CUENTAS"].Enabled = false;
                        this.objZalvovexTabControl.Tabs["TOTALES"].Enabled = true;
                        this.objZalvovexGroupBox_generalTotales.Enabled = false;

                        // Totals are reloaded the same way for a total node. Level and root nodes
                        // leave both grid binding sources as they were.
                        this.objTotalesInformeContainer = getCore().getTotalesNodoInforme(objNodoInformeActivo.IdInforme, objNodoInformeActivo.IdNodo);
                        this.objBindingSourceTotales.DataSource = this.objTotalesInformeContainer;
                        objZalvovexWinGrid_totales.Refresh();
                        break;

                }

                // The node is bound only after the type-specific setup, then the first tab is
                // selected and the path box is refreshed.
                this.objBindingsourceNodo.DataSource = objNodoInformeActivo;

                this.objZalvovexTabControl.SelectedTab = this.objZalvovexTabControl.Tabs[0];

                this.actualizarPath();
            }
            catch (Exception objException)
            {
                FormException objFormException = new FormException(objException);
                objFormException.Show();
            }
        }

        /// <summary>
        /// Builds a display path by walking from objTreeNodeActivo up to the root and prepending
        /// each node's text. For example, root "5 Balance" with child "A Activo" builds "5
        /// Balance\A Activo\"; dropping the last separator and prefixing two backslashes gives "\\5
        /// Balance\A Activo". The do-while reads Text before any null check, so objTreeNodeActivo
        /// must not be null.
        /// </summary>
        private void actualizarPath()
        {
            UltraTreeNode objTreeNode = objTreeNodeActivo;
            string path = string.Empty;
            do
            {
                path = objTreeNode.Text + "\\" + path;
                objTreeNode = objTreeNode.Parent;
            }
            while (objTreeNode != null);

            // At least one segment ending in a separator has been appended, so the Substring
            // length is never negative.
            path = "\\\\" + path.Substring(0, path.Length - 1);

            this.objZalvovexTextEditor_ruta.Text = path;
        }

        /// <summary>
        /// If the tree already holds a node with nuevoNodo's IdNodo, the user must either confirm
        /// it with F6 or delete it before continuing. If no such node exists, nothing happens.
        /// </summary>
        private void confirmarInsercionPrevia(NodoInforme nuevoNodo)
        {
            // The current active node and tree node are saved here, because the previous node
            // temporarily takes their place below.
            NodoInforme objNodoInformeTmp = objNodoInformeActivo;
            UltraTreeNode objTreeNodeTmp = objTreeNodeActivo;

            UltraTreeNode objTreeNodeNodoPrevio = objZalvovexUltraTreeNodos.GetNodeByKey(nuevoNodo.IdNodo.ToString());
            if (objTreeNodeNodoPrevio != null)
            {
                string message = "Previamente inserto el nodo \"" + objTreeNodeNodoPrevio.Text + "\" y no lo ha confirmado.\n ¿Desea confirmarlo?";

                // Both active fields point at the earlier node while the question is shown, so F6
                // or eliminarNodo run with it as the active node.
                objNodoInformeActivo = (NodoInforme)objTreeNodeNodoPrevio.Tag;
                objTreeNodeActivo = objTreeNodeNodoPrevio;

                if (ZalvovexMessageBox.Show(message, "Atención", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Warning) == DialogResult.Yes)
                {
                    this.F6();
                }
                else
                {
                    this.eliminarNodo();
                }

                // The tree node is restored before changeNodoActivo runs, because that method ends
                // by building the path from objTreeNodeActivo.
                objTreeNodeActivo = objTreeNodeTmp;
                this.changeNodoActivo(objNodoInformeTmp);
            }
        }
        #endregion
        #endregion
        #region Cuentas

        #region Metodos privados
        /// <summary>
        /// Shares F7 with the totals insert button.
        /// </summary>
        private void objZalvovexButton_insertarCuenta_Click(object sender, EventArgs e)
        {
            this.F7();
        }

        /// <summary>
        /// Checks an account typed into the CuentaContable cell. The checks run in a fixed order,
        /// and the first failure attaches an error to the row object and returns. The description
        /// is filled in only when every check passes. Any other column is ignored.
        /// </summary>
        private void objZalvovexWinGrid_cuentas_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (e.Cell != null && e.Cell.Column.Key == "CuentaContable")
            {
                try
                {
                    BusinessContainer<CuentaInforme> objBusinessContainer = null;
                    BusinessContainer<CuentasEspecialesInforme> objBusinessContainerEspeciales = null;
                    Dictionary<string, CuentaInforme> objBusinessContainerConcatenadosPorNodo;

                    // Relies on the grid manager's selected object being the row whose cell was
                    // just edited.
                    CuentaInforme objCuentaInforme = (CuentaInforme)objUltraGridManagerCuentas.GetSelectedObject();
                    objCuentaInforme.CleanExternalErrors();
                    // Step 0 checks against the master code currently shown in the header editor.
                    // The description lookup at the end uses objConfigInforme.MaestroCuentas
                    // instead.
                    string maestroGrl = this.objZalvovexTextEditor_codMaestro.Text;


                    // 0.- Buscamos que la cuenta del nodo se encuentre en el maestro definido.
                    bool isCuentaEnMaestro = this.getCore().isCuentaEnMaestro(maestroGrl, this.objConfigInforme.TipoInforme, objCuentaInforme.CuentaContable);

                    if (!isCuentaEnMaestro)
                    {
                        string message = "No es posible asignar la cuenta " + objCuentaInforme.CuentaContable + ", dicha cuenta no está en el Maestro de Cuentas.";
                        objCuentaInforme.AddExternalError("CuentaContable", message);
                        return;
                    }

                    // 1.- Buscamos que la cuenta del nodo no se encuentre ya asignada.
                    objBusinessContainer = this.getCore().getCuentasYaAsignadasInforme(objCuentaInforme.IdInforme, objCuentaInforme.CuentaContable);
                    if (objBusinessContainer.Count > 0)
                    {
                        string message = "No es posible asignar la cuenta " + objCuentaInforme.CuentaContable + " ya está asignada a otro nodo.";
                        objCuentaInforme.AddExternalError("CuentaContable", message);
                        return;
                    }

                    // The special-accounts check applies only to reports of type "BS".
                    if (this.objConfigInforme.TipoInforme == "BS")
                    {
                        // 1.2.- Buscamos que la cuenta del nodo no se encuentre ya asignada. (CUENTAS ESPECIALES) se comprueba que la cuenta no este insertada en el balance en las cuentas especiales
                        // ya que podría ser que se insertará en el balance en las secciones 3.3 o 4.1 y que ademas estuviese insertada en la seccion 3 como resultado del ejercicio
                        objBusinessContainerEspeciales = this.getCore().getCuentasEspecialesYaAsignadasInforme(objCuentaInforme.IdInforme, objCuentaInforme.CuentaContable);
                        if (objBusinessContainerEspeciales.Count > 0)
                        {
                            string message = "No es posible asignar la cuenta " + objCuentaInforme.CuentaContable + " ya está asignada a otro nodo.";
                            objCuentaInforme.AddExternalError("CuentaContable", message);
                            return;
                        }
                    }

                    // 2.- Comparamos que la cuenta elegida no tenga el mismo comienzo que las existentes.
                    objBusinessContainer = this.getCore().getCuentasMismoPrefijoInforme(objCuentaInforme.IdInforme, objCuentaInforme.CuentaContable);
                    // The key "cuenta|nodo" keeps each account and node pair on a single line of
                    // the message, even if the core returns it more than once.
                    objBusinessContainerConcatenadosPorNodo = new Dictionary<string, CuentaInforme>();
                    objBusinessContainerConcatenadosPorNodo.Clear();
                    if (objBusinessContainer.Count > 0)
                    {
                        StringBuilder message = new StringBuilder();
                        foreach (CuentaInforme objCuentaInformeRecorrido in objBusinessContainer)
                        {
                            if (!objBusinessContainerConcatenadosPorNodo.ContainsKey(objCuentaInformeRecorrido.CuentaContable + "|" + objCuentaInformeRecorrido.IdNodo))
                            {
                                message.AppendLine(objCuentaInformeRecorrido.CuentaContable + " en el nodo " + objCuentaInformeRecorrido.IdNodo + " " + objCuentaInformeRecorrido.DescripcionCuenta);
                                objBusinessContainerConcatenadosPorNodo.Add(objCuentaInformeRecorrido.CuentaContable + "|" + objCuentaInformeRecorrido.IdNodo, null);
                            }
                        }

                        // Because AppendLine ends every listed line, the closing words start on
                        // their own line. For example, the result is "No es posible asignar la
                        // cuenta 430\nLas cuentas:\n4300 en el nodo 12 Clientes\ntienen el mismo
                        // comienzo.".
                        string messageTmp = "No es posible asignar la cuenta " + objCuentaInforme.CuentaContable + "\nLas cuentas:\n" + message.ToString() + "tienen el mismo comienzo.";
                        objCuentaInforme.AddExternalError("CuentaContable", messageTmp);
                        return;
                    }

                    // 3.- Comparamos la cuenta elegida no tengan que en ningún nodo haya una cuenta mas corta que el prefijo de la que queremos asignar.
                    objBusinessContainer = this.getCore().getCuentasLargoMenorMismoPrefijoInforme(objCuentaInforme.IdInforme, objCuentaInforme.CuentaContable);
                    objBusinessContainerConcatenadosPorNodo.Clear();
                    if (objBusinessContainer.Count > 0)
                    {
                        StringBuilder message = new StringBuilder();
                        foreach (CuentaInforme objCuentaInformeRecorrido in objBusinessContainer)
                        {
                            if (!objBusinessContainerConcatenadosPorNodo.ContainsKey(objCuentaInformeRecorrido.CuentaContable + "|" + objCuentaInformeRecorrido.IdNodo))
                            {
                                message.AppendLine(objCuentaInformeRecorrido.CuentaContable + " en el nodo " + objCuentaInformeRecorrido.IdNodo + " " + objCuentaInformeRecorrido.DescripcionCuenta);
                                objBusinessContainerConcatenadosPorNodo.Add(objCuentaInformeRecorrido.CuentaContable + "|" + objCuentaInformeRecorrido.IdNodo, null);
                            }
                        }

                        string messageTmp = "No es posible asignar la cuenta " + objCuentaInforme.CuentaContable + "\nLas cuentas:\n" + message.ToString() + "tienen el mismo comienzo.";
                        objCuentaInforme.AddExternalError("CuentaContable", messageTmp);
                        return;
                    }

                    // Reached only when all checks pass. The description comes from the report's
                    // chart-of-accounts master.
                    objCuentaInforme.DescripcionCuenta = this.getCore().getDescripcionCuentaContable(objConfigInforme.MaestroCuentas, objCuentaInforme.CuentaContable);                    
                }
                catch (Exception ex)
                {
                    FormException mensaje = new FormException(ex);
                    mensaje.Show();
                }
            }
        }

        /// <summary>
        /// The cell button opens an account search filtered by the report's master and type. On OK,
        /// the first column of the chosen row becomes the cell value and is pushed to the data
        /// source. Cancelling leaves the cell unchanged.
        /// </summary>
        private void objZalvovexWinGrid_cuentas_ClickCellButton(object sender, CellEventArgs e)
        {
            if ((e.Cell != null) && e.Cell.Column.Key.Equals("CuentaContable"))
            {
                using (CuentasSearchForm objCuentasSelectionForm = new CuentasSearchForm(objConfigInforme.MaestroCuentas, objConfigInforme.TipoInforme))
                {
                    if (objCuentasSelectionForm.ShowDialog() == DialogResult.OK)
                    {
                        CuentaInforme objCuentaInforme = (CuentaInforme)objUltraGridManagerCuentas.GetSelectedObject();
                        e.Cell.Value = objCuentasSelectionForm.getSelectedRow()[0];
                        objUltraGridManagerCuentas.SaveToDataSource();
                        objZalvovexWinGrid_cuentas.Refresh();
                    }
                }
            }
        }

        #endregion
        #endregion
        #region Totales

        #region Metodos privados
        /// <summary>
        /// Checks the node id typed into the IdNodoTotal cell of a total node. As with accounts,
        /// the first failing check attaches an error to the row object and returns. Only a value
        /// that passes every check gets its DescripcionNodo filled.
        /// </summary>
        private void objZalvovexWinGrid_totales_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (e.Cell != null && e.Cell.Column.Key == "IdNodoTotal")
            {
                try
                {
                    TotalInforme objTotalInforme = (TotalInforme)objUltraGridManagerTotales.GetSelectedObject();
                    objTotalInforme.CleanExternalErrors();
                    // 1.- BUSCAMOS QUE EL NODO EXISTA, POR SI ESCRIJEN MANUALMENTE
                    if (this.getCore().readNodoInforme(objTotalInforme.IdInforme, objTotalInforme.IdNodoTotal) == null)
                    {
                        string message = "El nodo " + objTotalInforme.IdNodoTotal + " no existe.";
                        objTotalInforme.AddExternalError("IdNodoTotal", message);
                        return;
                    }

                    // 2.- BUSCAMOS QUE NO FORME UN CICLO, O SEA QUE EL NODO TOTAL NO ESTE EN LOS HIJOS DE LA RAMA DE DETALLE ACTUAL.
                    if (objNodoInformeActivo.IdNodoPadre == (long)1 && this.getCore().formaCicloTotalInforme(objTotalInforme.IdInforme, objTotalInforme.IdNodo, objTotalInforme.IdNodoTotal))
                    {
                        string message = "El nodo " + objTotalInforme.IdNodoTotal + " forma una referencia circular.";
                        objTotalInforme.AddExternalError("IdNodoTotal", message);
                        return;
                    }

                    // 3.- VERIFICAMOS QUE EL NODO INDICADO A SUMAR NO SEA EL NODO DONDE SE INDICA.
                    if (objTotalInforme.IdNodoTotal == objNodoInformeActivo.IdNodo)
                    {
                        string message = "No es posible asignar un nodo de total consigo mismo.";
                        objTotalInforme.AddExternalError("IdNodoTotal", message);
                        return;
                    }

                    // 4.- VERIFICAMOS QUE EL NODO SOBRINO NO ESTE YA EN LOS TOTALES DEL NODO DONDE SE INDICA.
                    if (this.getCore().existsTotalInforme(objTotalInforme.IdInforme, objNodoInformeActivo.IdNodo, objTotalInforme.IdNodoTotal))
                    {
                        string message = "El nodo " + objTotalInforme.IdNodoTotal + " ya esta insertado.";
                        objTotalInforme.AddExternalError("IdNodoTotal", message);
                        return;
                    }

                    // 5.- VERIFICAMOS QUE EL NODO QUE QUEREMOS INSERTAR SEA UN "SOBRINO"
                    if (!this.getCore().esNodoSobrinoInforme(objTotalInforme.IdInforme, objNodoInformeActivo.IdNodo, objTotalInforme.IdNodoTotal))
                    {
                        string message = "El nodo " + objTotalInforme.IdNodoTotal + " no es sobrino del nodo " + objNodoInformeActivo.IdNodo;
                        objTotalInforme.AddExternalError("IdNodoTotal", message);
                        return;
                    }

                    // Read again only to build the description as Codigo plus Descripcion of the
                    // referenced node.
                    NodoInforme objNodoTotalVerificar = this.getCore().readNodoInforme(objTotalInforme.IdInforme, objTotalInforme.IdNodoTotal);
                    objTotalInforme.DescripcionNodo = objNodoTotalVerificar.Codigo + " " + objNodoTotalVerificar.Descripcion;
                }
                catch (Exception ex)
                {
                    FormException mensaje = new FormException(ex);
                    mensaje.Show();
                }
            }
        }

        private void objZalvovexButton_insertarTotales_Click(object sender, EventArgs e)
        {
            this.F7();
        }

        /// <summary>
        /// Opens the totals search only when the active tree node has a parent, so clicking it on
        /// the root does nothing. The search form gets the active tree node, its NodoInforme, the
        /// parent's NodoInforme and whether that parent is the root.
        /// </summary>
        private void objZalvovexWinGrid_totales_ClickCellButton(object sender, CellEventArgs e)
        {
            if ((e.Cell != null) && e.Cell.Column.Key.Equals("IdNodoTotal"))
            {
                if (objTreeNodeActivo.Parent != null)
                {
                    NodoInforme objParentNodeInformeActivo = (NodoInforme)objTreeNodeActivo.Parent.Tag;
                    bool isParentRoot = objParentNodeInformeActivo.IdNodo == 1;
                    using (FormBusquedaTotalesInformesContables objFormBusquedaTotalesInformesContables = new FormBusquedaTotalesInformesContables(objTreeNodeActivo, objNodoInformeActivo, objParentNodeInformeActivo, isParentRoot))
                    {
                        if (objFormBusquedaTotalesInformesContables.ShowDialog() == DialogResult.OK)
                        {
                            e.Cell.Value = objFormBusquedaTotalesInformesContables.getIdNodoSelected();
                            objUltraGridManagerTotales.SaveToDataSource();
                            objZalvovexWinGrid_totales.Refresh();
                        }
                    }
                }
            }
        }

        #endregion
        #endregion
        /// <summary>
        /// Resets the form to a new empty configuration, first offering to save pending changes
        /// through F2. It returns true even if a step threw and the exception was shown.
        /// </summary>
        protected override bool F4()
        {
            try
            {
                this.clearErrors();
                
                this.objZalvovexTextEditor_descMaestro.Text = string.Empty;
                if (hayCambios())
                {
                    if (ZalvovexMessageBox.Show("Tiene datos sin guardar.\n¿Desea Confirmar?", "Atencón", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question) == DialogResult.Yes)
                    {
                        // Answering No drops the unsaved changes, because the configuration is
                        // replaced right after.
                        this.F2();
                    }
                }

                // The code and type editors' ValueChanged handlers are detached while the header
                // is rebound to the new configuration. Values pushed in by the binding therefore
                // don't run them, and they are reattached once binding is done.
                this.objZalvovexNumeric_codigoInforme.ValueChanged -= new EventHandler(this.objZalvovexNumeric_codigoInforme_ValueChanged);
                this.objZalvovexComboEditor_tipoInforme.ValueChanged -= new EventHandler(this.objZalvovexComboEditor_tipoInforme_ValueChanged);

                this.objConfigInforme = this.getCore().createConfigInforme();
                this.objBindingsourceHeader.DataSource = this.objConfigInforme;

                this.objZalvovexNumeric_codigoInforme.ValueChanged += new EventHandler(this.objZalvovexNumeric_codigoInforme_ValueChanged);
                this.objZalvovexComboEditor_tipoInforme.ValueChanged += new EventHandler(this.objZalvovexComboEditor_tipoInforme_ValueChanged);

                // The node binding points at the new root, while the tree is emptied rather than
                // loaded. This leaves the tree empty and all three tabs disabled until loadTree
                // runs.
                this.objBindingsourceNodo.DataSource = objConfigInforme.RaizArbol;

                this.objZalvovexUltraTreeNodos.Nodes.Clear();
                this.objZalvovexTextEditor_ruta.Text = string.Empty;

                this.objZalvovexTabControl.SelectedTab = this.objZalvovexTabControl.Tabs[0];
                this.objZalvovexTabControl.Tabs["GENERAL"].Enabled = false;
                this.objZalvovexTabControl.Tabs["CUENTAS"].Enabled = false;
                this.objZalvovexTabControl.Tabs["TOTALES"].Enabled = false;
            }
            catch (Exception objException)
            {
                FormException objFormException = new FormException(objException);
                objFormException.Show();
            }

            return true;
        }

        #endregion
    }
}
