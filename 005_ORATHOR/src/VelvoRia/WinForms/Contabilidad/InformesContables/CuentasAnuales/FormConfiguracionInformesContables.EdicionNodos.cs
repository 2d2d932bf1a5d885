using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WelriTor;
using IxraRex;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core;
using VelvoRia.Core.Contabilidad.InformesContables.CuentasAnuales;
using Zalvovex.WinForms.Searchs.Generic;
using Zalvovex.WinForms.Searchs.Implementations.Contabilidad;
using Zalvovex.WinForms.Util;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTree;
using VelvoRia.WinForms.MenuPrincipal.Loaders;

namespace VelvoRia.WinForms.Contabilidad.InformesContables.CuentasAnuales
{
    using Imagenes = IxraRex.Imagenes;

    /// <summary>
    /// Formulario de configuración de informes contables.
    /// </summary>
    public partial class FormConfiguracionInformesContables : FormKey, IScreenId
    {
        #region Metodos Privados

        /// <summary>
        /// Crea el menú contextual que aparece al pulsar con el botón derecho del ratón sobre un nodo.
        /// </summary>
        public void crearContextMenu()
        {
            objContextMenu = new ContextMenuStrip();
            objContextMenu.Items.Add(new ToolStripMenuItem(Regionalizar.traducirTexto("Agregar Nivel"), Imagenes.GetFolderClosed(), new EventHandler(clickMenuItem), "ADD_NIVEL"));
            objContextMenu.Items.Add(new ToolStripMenuItem(Regionalizar.traducirTexto("Agregar Detalle"), Imagenes.GetPapelCuenta(), new EventHandler(clickMenuItem), "ADD_DETALLE"));
            objContextMenu.Items.Add(new ToolStripMenuItem(Regionalizar.traducirTexto("Agregar Total"), Imagenes.GetSumatoria(), new EventHandler(clickMenuItem), "ADD_TOTAL"));
            objContextMenu.Items.Add(new ToolStripMenuItem(Regionalizar.traducirTexto("Eliminar Nodo"), Imagenes.GetImagenMenuDelete(), new EventHandler(clickMenuItem), "DEL_NODO"));
            objContextMenu.Items.Add(new ToolStripMenuItem(Regionalizar.traducirTexto("Mover Arriba"), Imagenes.GetFlechaArriba(), new EventHandler(clickMenuItem), "UP_NODO"));
            objContextMenu.Items.Add(new ToolStripMenuItem(Regionalizar.traducirTexto("Mover Abajo"), Imagenes.GetFlechaAbajo(), new EventHandler(clickMenuItem), "DOWN_NODO"));

            // The "Copiar" parent has no click handler; only its two sub-items, node and branch,
            // record what is to be pasted.
            ToolStripMenuItem tsmiCopiaPadre = new ToolStripMenuItem( Regionalizar.traducirTexto( "Copiar" ), Imagenes.GetCopyIcon() );
            objContextMenu.Items.Add( tsmiCopiaPadre );
            tsmiCopiaPadre.DropDownItems.Add( new ToolStripMenuItem( Regionalizar.traducirTexto( "Nodo" ), Imagenes.GetCopyIcon(), new EventHandler( clickMenuItem ), "COPY_NODO" ) );
            tsmiCopiaPadre.DropDownItems.Add( new ToolStripMenuItem( Regionalizar.traducirTexto( "Rama" ), Imagenes.GetCopyIcon(), new EventHandler( clickMenuItem ), "COPY_RAMA" ) );
            
            objContextMenu.Items.Add(new ToolStripMenuItem(Regionalizar.traducirTexto("Pegar"), Imagenes.GetPaste(), new EventHandler(clickMenuItem), "PEGAR"));

            // Index 7 is the "Pegar" item (six actions, then the "Copiar" parent, then "Pegar"),
            // so inserting or reordering items above it means this index must change with them.
            objContextMenu.Items[7].Enabled = false;
        }

        /// <summary>
        /// Agrega un nodo de nivel a partir del nodo que esté seleccionado actualmente.
        /// </summary>
        private void agregarNodoNivel()
        {
            try
            {
                // This first node is built only to be handed to confirmarInsercionPrevia; the node
                // actually inserted is created again below, so any state that call leaves in the
                // core is picked up by the second createNodoInforme.
                NodoInforme objNode = getCore().createNodoInforme(objNodoInformeActivo.IdInforme, objNodoInformeActivo.IdNodo);

                confirmarInsercionPrevia(objNode);

                // Created again after the confirmation, and this is the instance that is added to
                // both the model and the tree.
                objNode = getCore().createNodoInforme(objNodoInformeActivo.IdInforme, objNodoInformeActivo.IdNodo);
                objNode.TipoNodo = NODO_NIVEL;
                objNode.Descripcion = "Nuevo nodo";

                UltraTreeNode objNodeNew = new UltraTreeNode();
                objNodeNew.Text = objNode.Codigo + " " + objNode.Descripcion.ToString();
                objNodeNew.Key = objNode.IdNodo.ToString();
                objNodeNew.Tag = objNode;
                objNodeNew.Override.ExpandedNodeAppearance.Image = Imagenes.GetFolderOpen();
                objNodeNew.Override.NodeAppearance.Image = Imagenes.GetFolderClosed();

                ((NodoInforme)objTreeNodeActivo.Tag).Add(objNode);
                objTreeNodeActivo.Nodes.Add(objNodeNew);
                objTreeNodeActivo.ExpandAll();
                // Making the new node active and selected moves the editing focus onto it, so the
                // next Add starts from the node just created.
                objTreeNodeActivo = objNodeNew;
                objZalvovexUltraTreeNodos.ActiveNode = objTreeNodeActivo;
                objTreeNodeActivo.Selected = true;
            }
            catch (Exception ex)
            {
                FormException frmExc = new FormException(ex);
                frmExc.Show();
            }
        }

        /// <summary>
        /// Agrega un nodo de detalle a partir del nodo que esté seleccionado actualmente.
        /// </summary>
        private void agregarNodoDetalle()
        {
            try
            {
                NodoInforme objNode = getCore().createNodoInforme(objNodoInformeActivo.IdInforme, objNodoInformeActivo.IdNodo);

                confirmarInsercionPrevia(objNode);

                objNode = getCore().createNodoInforme(objNodoInformeActivo.IdInforme, objNodoInformeActivo.IdNodo);
                objNode.TipoNodo = NODO_DETALLE;
                objNode.Descripcion = "Nuevo nodo";

                UltraTreeNode objNodeNew = new UltraTreeNode();
                objNodeNew.Text = objNode.Codigo + " " + objNode.Descripcion.ToString();
                objNodeNew.Key = objNode.IdNodo.ToString();
                objNodeNew.Tag = objNode;
                objNodeNew.Override.ExpandedNodeAppearance.Image = Imagenes.GetPapelCuenta();
                objNodeNew.Override.NodeAppearance.Image = Imagenes.GetPapelCuenta();

                ((NodoInforme)objTreeNodeActivo.Tag).Add(objNode);
                objTreeNodeActivo.Nodes.Add(objNodeNew);
                objTreeNodeActivo.ExpandAll();
                objTreeNodeActivo = objNodeNew;
                objZalvovexUltraTreeNodos.ActiveNode = objTreeNodeActivo;
                objTreeNodeActivo.Selected = true;

                // The new detail line is not stored until F6, so its accounts tab is closed until
                // F6 saves the node and opens it again, or another selection changes the active node.
                objZalvovexTabControl.Tabs["CUENTAS"].Enabled = false;
            }
            catch (Exception ex)
            {
                FormException frmExc = new FormException(ex);
                frmExc.Show();
            }
        }

        /// <summary>
        /// Agrega un nodo de total a partir del nodo que esté seleccionado actualmente.
        /// </summary>
        private void agregarNodoTotal()
        {
            try
            {
                NodoInforme objNode = getCore().createNodoInforme(objNodoInformeActivo.IdInforme, objNodoInformeActivo.IdNodo);

                confirmarInsercionPrevia(objNode);

                objNode = getCore().createNodoInforme(objNodoInformeActivo.IdInforme, objNodoInformeActivo.IdNodo);
                objNode.TipoNodo = NODO_TOTAL;
                objNode.Descripcion = "Nuevo nodo";

                UltraTreeNode objNodeNew = new UltraTreeNode();
                objNodeNew.Text = objNode.Codigo + " " + objNode.Descripcion.ToString();
                objNodeNew.Key = objNode.IdNodo.ToString();
                objNodeNew.Tag = objNode;
                objNodeNew.Override.ExpandedNodeAppearance.Image = Imagenes.GetSumatoria();
                objNodeNew.Override.NodeAppearance.Image = Imagenes.GetSumatoria();

                ((NodoInforme)objTreeNodeActivo.Tag).Add(objNode);
                objTreeNodeActivo.Nodes.Add(objNodeNew);
                objTreeNodeActivo.ExpandAll();
                objTreeNodeActivo = objNodeNew;
                objZalvovexUltraTreeNodos.ActiveNode = objTreeNodeActivo;
                objTreeNodeActivo.Selected = true;

                // The new total line is not stored until F6, so its totals tab is closed until F6
                // saves the node and opens it again, or another selection changes the active node.
                objZalvovexTabControl.Tabs["TOTALES"].Enabled = false;
            }
            catch (Exception ex)
            {
                FormException frmExc = new FormException(ex);
                frmExc.Show();
            }
        }

        /// <summary>
        /// Elimina el nodo activo.
        /// </summary>
        private void eliminarNodo()
        {
            try
            {
                UltraTreeNode objTreeNodoPapa = objTreeNodeActivo.Parent;

                // Se agrega el Begin Transaction para eliminar recursivamente desde la Base de Datos.
                getCore().beginTransaction();
                deleteNodoRecursivo(objNodoInformeActivo);
                deleteTreeRecursivo(objTreeNodeActivo);
                // The database side renumbers the remaining siblings inside the same transaction,
                // so a failure there also undoes the recursive delete.
                recalcularOrdenesNodosHermanos((NodoInforme)objTreeNodoPapa.Tag);
                // Se agrega el Commit Transaction para eliminar recursivamente desde la Base de Datos.
                getCore().commitTransaction();

                // The in-memory parent is only updated after the commit, so a failed delete leaves
                // the object model matching the database. The loop below renumbers from 1 in list
                // order: siblings 1,2,3,4 with 2 deleted become 1,2,3.
                NodoInforme objNodePadre = (NodoInforme)objTreeNodoPapa.Tag;
                objNodePadre.Nodos.Remove(objNodoInformeActivo);

                int iOrden = 1;
                foreach (NodoInforme objNodoHijo in objNodePadre.Nodos)
                {
                    objNodoHijo.Orden = iOrden++;
                }

                objTreeNodeActivo = objTreeNodoPapa;
                objZalvovexUltraTreeNodos.ActiveNode = objTreeNodeActivo;
                objTreeNodeActivo.Selected = true;
                objZalvovexUltraTreeNodos.PerformAction(UltraTreeAction.LastNode, false, false);
            }
            catch (Exception ex)
            {
                // Se agrega el Rollback Transaction para eliminar recursivamente desde la Base de Datos por si algún nivel no pudo elimninar sus nodos.
                getCore().rollbackTransaction();
                // Each foreign-key name below is matched against the exception text, so a user
                // message depends on the exact constraint name surviving in the database error
                // message; renaming a constraint sends that case to the generic exception form.
                if ( ex.Message.Contains( "FK_NET04INFTOT_NET04INFESTR2" ) )
                {
                    ZalvovexMessageBox.Show("No es posible eliminar este nodo puesto que el o alguno de sus nodos internos, son referenciados por un Total en este informe.", "Atención", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Warning);
                }
                else if ( ex.Message.Contains( "FK_NET04INFCTAS_NET04INFESTR" ) )
                {
                    ZalvovexMessageBox.Show("No es posible eliminar este nodo puesto que el o alguno de sus nodos internos referencian al menos una Cuenta Contable.", "Atención", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Warning);
                }
                else if ( ex.Message.Contains( "FK_NET04INFTOT_NET04INFESTR1" ) )
                {
                    ZalvovexMessageBox.Show("No es posible eliminar este nodo puesto que el o alguno de sus nodos internos son del tipo Total y estan referenciando a otros nodos.", "Atención", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Warning);
                }
                else
                {
                    FormException frmExc = new FormException(ex);
                    frmExc.Show();
                }
            }
        }

        /// <summary>
        /// Copiar el nodo y la rama activa están selecionados en el momento de realizar la copia.
        /// </summary>
        private void copiarNodo()
        {
            try
            {
                // Only a reference to the active node is kept, not a snapshot, so edits made to it
                // before pasting show up in the pasted copy.
                objNodoInformeCopia = objNodoInformeActivo;
                tipoCopia = TipoCopia.Nodo;
            }
            catch (Exception ex)
            {
                FormException frmExc = new FormException(ex);
                frmExc.Show();
            }
        }

        /// <summary>
        /// Copiar el nodo y la rama activa están selecionados en el momento de realizar la copia.
        /// </summary>
        private void copiarRama()
        {
            try
            {
                objNodoInformeCopia = objNodoInformeActivo;
                tipoCopia = TipoCopia.Rama;
            }
            catch (Exception ex)
            {
                FormException frmExc = new FormException(ex);
                frmExc.Show();
            }
        }

        /// <summary>
        /// Copia un nodo en un nodo nuevo conservando el identificador del nodo nuevo.
        /// </summary>
        /// <param name="objNodo">Nodo a copiar.</param>
        /// <returns>Nodo de la copia.</returns>
        private NodoInforme copiarNodo(NodoInforme objNodo)
        {
            // createNodoInforme assigns a fresh identifier; Copy overwrites every field including
            // IdNodo, so the new identifier is saved first and put back.
            NodoInforme objNodoInforme = getCore().createNodoInforme(objNodo.IdInforme, objNodo.IdNodo);
            long id = objNodoInforme.IdNodo;
            objNodoInforme.Copy(objNodo);
            objNodoInforme.IdNodo = id;
            return objNodoInforme;
        }

        /// <summary>
        /// Copia un nodo bajo el nodo padre indicado y lo graba, de manera recursiva con todos sus hijos anidados.
        /// </summary>
        /// <param name="objNodo">Nodo a copiar.</param>
        /// <param name="id">Identificador del nodo padre de la copia.</param>
        /// <returns>Nodo de la copia.</returns>
        private NodoInforme copiarNodoRecusrsivo(NodoInforme objNodo, long id)
        {
            // Each level is written before its children are copied, because the children are
            // written with this node's new IdNodo as their parent.
            NodoInforme objNodoInforme = copiarNodo(objNodo);
            objNodoInforme.IdNodoPadre = id;
            getCore().writeNodoInforme(objNodoInforme);
            // Children are read from the source node and added to the new node's Nodos, so the
            // copy is built in the same order as the original.
            foreach (NodoInforme objNodoHijo in objNodo.Nodos)
            {
                NodoInforme tmpNodoInformeHijo = copiarNodoRecusrsivo(objNodoHijo, objNodoInforme.IdNodo);
                objNodoInforme.Nodos.Add(tmpNodoInformeHijo);
            }
            return objNodoInforme;
        }

        /// <summary>
        /// Mueve el seleccionado actualmente un nodo hacia arriba.
        /// </summary>
        private void moverNodoArriba()
        {
            moverPositionNodo(NodePosition.Previous);
        }

        /// <summary>
        /// Mueve el seleccionado actualmente un nodo hacia abajo.
        /// </summary>
        private void moverNodoAbajo()
        {
            moverPositionNodo(NodePosition.Next);
        }

        private void moverPositionNodo(NodePosition position)
        {
            try
            {
                // GetSibling returns null for the first or last child; puedoSubir and puedoBajar
                // are what keep this from being reached at either end.
                UltraTreeNode objTreeNodeHermano = objTreeNodeActivo.GetSibling(position);
                int index = objTreeNodeHermano.Index;
                // Moving the sibling into the active node's index swaps the two tree positions:
                // active at 2 and sibling at 1 leave the sibling at 2 and the active node at 1.
                objTreeNodeHermano.Reposition(objTreeNodeHermano.Parent.Nodes, objTreeNodeActivo.Index);
                NodoInforme objNodoInformeHermano = (NodoInforme)objTreeNodeHermano.Tag;

                // Cambio los ordenes de los nodos.
                int iOrden = objNodoInformeActivo.Orden;
                objNodoInformeActivo.Orden = objNodoInformeHermano.Orden;
                objNodoInformeHermano.Orden = iOrden;
                // Refreshes the bound editor so the new Orden of the active node is shown.
                objBindingsourceNodo.ResetItem(0);

                // Both updates share one transaction so the two nodes are never saved with the
                // same Orden.
                getCore().beginTransaction();
                getCore().updateNodoInforme(objNodoInformeActivo);
                getCore().updateNodoInforme(objNodoInformeHermano);
                getCore().commitTransaction();
            }
            catch (Exception ex)
            {
                getCore().rollbackTransaction();
                FormException frmExc = new FormException(ex);
                frmExc.ShowDialog();
            }
        }

        /// <summary>
        /// Pega el nodo y la rama en el nodo activo.
        /// </summary>
        private void pegarNodoRama()
        {
            try
            {
                getCore().beginTransaction();

                NodoInforme objNodoInformeNodoNuevo = null;

                switch (tipoCopia)
                {
                    case TipoCopia.Nodo:
                        objNodoInformeNodoNuevo = copiarNodo(objNodoInformeCopia);
                        objNodoInformeNodoNuevo.IdNodoPadre = objNodoInformeActivo.IdNodo;
                        // The pasted node goes after the current last child of the active node:
                        // with children ordered 1..3 it gets Orden 4.
                        objNodoInformeNodoNuevo.Orden = (getCore().getMaxOrdenInternoNodoInforme(objNodoInformeActivo.IdInforme, objNodoInformeActivo.IdNodo)) + 1;
                        getCore().writeNodoInforme(objNodoInformeNodoNuevo);
                        objNodoInformeActivo.Nodos.Add(objNodoInformeNodoNuevo);
                        agregarNodoTree(objTreeNodeActivo, objNodoInformeNodoNuevo);
                        // The clipboard is cleared after each paste, so one copy can only be
                        // pasted once.
                        objNodoInformeCopia = null;
                        break;
                    case TipoCopia.Rama:
                        // For a branch the Orden is set after copiarNodoRecusrsivo has already
                        // written the top node, so the new Orden is not saved by this path.
                        objNodoInformeNodoNuevo = copiarNodoRecusrsivo(objNodoInformeCopia, objNodoInformeActivo.IdNodo);
                        objNodoInformeNodoNuevo.Orden = (getCore().getMaxOrdenInternoNodoInforme(objNodoInformeActivo.IdInforme, objNodoInformeActivo.IdNodo)) + 1;
                        // agregarNodoTree returns the new tree node, and loadTreeRecursivo then
                        // builds its subtree from the copied children.
                        loadTreeRecursivo(agregarNodoTree(objTreeNodeActivo, objNodoInformeNodoNuevo));
                        objNodoInformeCopia = null;
                        break;
                }

                getCore().commitTransaction();
            }
            catch (Exception ex)
            {
                getCore().rollbackTransaction();
                FormException frmExc = new FormException(ex);
                frmExc.Show();
            }
        }

        /// <summary>
        /// Indica si es posible agregar un nodo en la posición actual.
        /// </summary>
        /// <returns>True si es posible agregar el nodo, false sino.</returns>
        private bool puedoAgregarNivel()
        {
            bool blnOk = false;

            if (objNodoInformeActivo.TipoNodo == NODO_NIVEL)
            {
                blnOk = true;
            }

            return blnOk;
        }

        /// <summary>
        /// Indica si es posible agregar un nodo en la posición actual.
        /// </summary>
        /// <returns>True si es posible agregar el nodo, false sino.</returns>
        private bool puedoAgregarDetalle()
        {
            bool blnOk = false;

            if (objNodoInformeActivo.TipoNodo == NODO_NIVEL)
            {
                blnOk = true;
            }

            return blnOk;
        }

        /// <summary>
        /// Indica si es posible agregar un nodo en la posición actual.
        /// </summary>
        /// <returns>True si es posible agregar el nodo, false sino.</returns>
        private bool puedoAgregarTotales()
        {
            bool blnOk = true;

            // Raíz
            if (objNodoInformeActivo.IdNodo == 1)
            {
                blnOk = true;
            }
            // Los nodos de nivel pueden contemplar al nodo Total, en caso que ya contemple uno, no se le puede agregar otro nodo Total.
            else if (objNodoInformeActivo.TipoNodo == NODO_NIVEL)
            {
                // A level takes at most one total child; finding one makes the result false.
                foreach (NodoInforme objNodoInformeTmp in objNodoInformeActivo.Nodos)
                {
                    if (objNodoInformeTmp.TipoNodo == NODO_TOTAL)
                    {
                        blnOk = false;
                    }
                }
            }
            else
            {
                blnOk = false;
            }

            return blnOk;
        }

        /// <summary>
        /// Valida según los tipos de nodos si es posible realizar la copia de lo que está en el portapapeles.
        /// </summary>
        /// <returns>True si es posible realizar la copia.</returns>
        private bool puedoPegar()
        {
            if (objNodoInformeCopia == null)
            {
                return false;
            }

            // Paste targets must be level nodes; after this check puedoAgregarDetalle and
            // puedoAgregarNivel always return true, so only a total can still be refused.
            if (objNodoInformeActivo.TipoNodo != NODO_NIVEL)
            {
                return false;
            }

            if (objNodoInformeCopia.TipoNodo == NODO_DETALLE)
            {
                return puedoAgregarDetalle();
            }

            if (objNodoInformeCopia.TipoNodo == NODO_NIVEL)
            {
                return puedoAgregarNivel();
            }

            if (objNodoInformeCopia.TipoNodo == NODO_TOTAL)
            {
                return puedoAgregarTotales();
            }

            // A copied node of any other type can always be pasted onto a level node.
            return true;
        }

        /// <summary>
        /// Indica si es posible subir el nodo seleccionado actualmente, un puesto.
        /// </summary>
        /// <returns>True si es posible subirlo, False si no.</returns>
        private bool puedoSubir()
        {
            bool blnOk = false;

            try
            {
                // No se puede subir la raíz
                if (objNodoInformeActivo.IdNodo == 1)
                {
                    return false;
                }

                // Compares against the smallest Orden among the siblings in the database rather
                // than the tree index, so it relies on the stored order matching what is shown.
                int iOrdenMinimoNodoHermanos = getCore().getMinOrdenInternoNodoInforme(objNodoInformeActivo.IdInforme, objNodoInformeActivo.IdNodoPadre);
                blnOk = (objNodoInformeActivo.Orden > iOrdenMinimoNodoHermanos);
            }
            catch (Exception ex)
            {
                FormException frmExc = new FormException(ex);
                frmExc.ShowDialog();
            }

            return blnOk;
        }

        /// <summary>
        /// Indica si es posible bajar el nodo seleccionado actualmente, un puesto.
        /// </summary>
        /// <returns>True si es posible bajarlo, False si no.</returns>
        private bool puedoBajar()
        {
            bool blnOk = false;

            try
            {
                // No se puede bajar la raíz
                if (objNodoInformeActivo.IdNodo == 1)
                {
                    return false;
                }

                // Same rule as puedoSubir, against the largest Orden among the siblings.
                int iOrdenMaximoNodoHermanos = getCore().getMaxOrdenInternoNodoInforme(objNodoInformeActivo.IdInforme, objNodoInformeActivo.IdNodoPadre);
                blnOk = (objNodoInformeActivo.Orden < iOrdenMaximoNodoHermanos);
            }
            catch (Exception ex)
            {
                FormException frmExc = new FormException(ex);
                frmExc.ShowDialog();
            }

            return blnOk;
        }
        #endregion

        #region Eventos

        private void FormConfiguracionInformesContables_Load(object sender, EventArgs e)
        {
            iniciarGrids();
            loadHeader();

            // These handlers are attached after loadHeader so that filling the header on load does
            // not trigger a report reload or the report-type check.
            objZalvovexNumeric_codigoInforme.ValueChanged += new EventHandler(objZalvovexNumeric_codigoInforme_ValueChanged);
            objZalvovexComboEditor_tipoInforme.ValueChanged += new EventHandler(objZalvovexComboEditor_tipoInforme_ValueChanged);

        }

        #endregion

        #region Eventos y metodos de acciones varias de cada Nodo (botones y doble click)

        /// <summary>
        /// Al cerrar la forma se debe "liberar" de la lista de cargados.
        /// </summary>
        /// <param name="sender">Quien lanza el evento.</param>
        /// <param name="e">Elementos que se pasan a través del evento.</param>
        private void FormConfiguracionInformesContables_FormClosing( object sender, FormClosingEventArgs e )
        {
            // The form is released from the loader's list before the core is disposed, so the
            // loader never holds a form whose core is gone.
            Loader.liberarForm( this );
            if ( objCore != null )
            {
                objCore.Dispose();
            }
        }

        void objZalvovexComboEditor_tipoInforme_ValueChanged(object sender, EventArgs e)
        {
            if (sender != null)
            {
                try
                {
                    ZalvovexComboEditor sp = (ZalvovexComboEditor)sender;
                    // isLoadWithForm skips the check while the form itself is filling the combo.
                    if (objConfigInforme != null && !isLoadWithForm)
                    {
                        int cantidadCuentas = getCore().getCantidadCuentas(objConfigInforme.IdInforme);
                        if (cantidadCuentas > 0)
                        {
                            ZalvovexMessageBox.Show("Este informe ya tiene cuentas contables asociadas, no se puede cambiar el tipo.", "Información", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Warning);
                            // The handler is detached while the old index is restored so the
                            // restore does not raise ValueChanged and run this check again.
                            objZalvovexComboEditor_tipoInforme.ValueChanged -= new EventHandler(objZalvovexComboEditor_tipoInforme_ValueChanged);
                            sp.SelectedIndex = iLastIndex;
                            objZalvovexComboEditor_tipoInforme.ValueChanged += new EventHandler(objZalvovexComboEditor_tipoInforme_ValueChanged);
                        }
                        else
                        {
                            // iLastIndex is only updated on an accepted change, so it always holds
                            // the index to go back to when a change is refused.
                            iLastIndex = sp.SelectedIndex;
                            // The result-account column and the special-accounts button are only
                            // available for the "BS" report type.
                            objZalvovexWinGrid_cuentas.DisplayLayout.Bands[0].Columns["CtaResultado"].Hidden = sp.Value.ToString() != "BS";

                            if (sp.Value.ToString().Equals("BS"))
                            {
                                objZalvovexButtonCuentasEspe.Enabled = true;
                            }
                            else
                            {
                                objZalvovexButtonCuentasEspe.Enabled = false;
                            }

                        }
                    }
                }
                catch (Exception ex)
                {
                    FormException frmExc = new FormException(ex);
                    frmExc.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Busca una Configuración de Informe.
        /// </summary>
        /// <param name="sender">Quien lanza el evento.</param>
        /// <param name="e">Elementos que se pasan a través del evento.</param>
        private void objZalvovexButton_searchInforme_Click( object sender, EventArgs e )
        {
            using ( ConfigInformeContableSearchForm frmSCI = new ConfigInformeContableSearchForm() )
            {
                if ( frmSCI.ShowDialog() == DialogResult.OK )
                {
                    // The first column of the selected row is parsed as the report code; setting
                    // Value raises ValueChanged, which loads that report.
                    objZalvovexNumeric_codigoInforme.Value = long.Parse( frmSCI.getSelectedRow()[ 0 ] );
                }
            }
        }

        /// <summary>
        /// Evento para cambiar los datos en pantalla de la configuración del informe que se ingrese.
        /// </summary>
        private void objZalvovexNumeric_codigoInforme_ValueChanged( object sender, EventArgs e )
        {
            try
            {
                // Any failure to read the report, including a non-numeric value, is shown through
                // the exception form instead of changing the screen.
                long idInforme = (long)objZalvovexNumeric_codigoInforme.Value;
                objConfigInforme = getCore().readConfigInforme(idInforme);
                if ( objConfigInforme != null )
                {
                    F5();
                }
                else
                {
                    ZalvovexMessageBox.Show( "El código de Informe no existe.", "Atención", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Warning );
                }
            }
            catch (Exception ex)
            {
                FormException exception = new FormException(ex);
                exception.Show();
            }
        }

        /// <summary>
        /// Busca un Maestro de Cuentas.
        /// </summary>
        /// <param name="sender">Quien lanza el evento.</param>
        /// <param name="e">Elementos que se pasan a través del evento.</param>
        private void objZalvovexButton_searchMaestro_Click( object sender, EventArgs e )
        {
            using ( MaestroCuentasSectSearchForm frmSCS = new MaestroCuentasSectSearchForm() )
            {
                if ( frmSCS.ShowDialog() == DialogResult.OK )
                {
                    int resultado = this.getCore().getCantidadCuentas(objConfigInforme.IdInforme);
                    // A report with accounts already attached only changes chart of accounts after
                    // the user confirms, because the attached accounts belong to the old one.
                    if ( resultado > 0 && ZalvovexMessageBox.Show( "El informe ya tiene cuentas contables asociadas.\nSe pueden generar datos inconsistentes si cambia de Maestro de Cuentas\n¿Desea cambiar el Maestro de Cuentas?", "Atención", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Warning ) == DialogResult.No )
                    {
                        return;
                    }

                    objZalvovexTextEditor_codMaestro.Text = frmSCS.getSelectedRow()[ 0 ];
                    objZalvovexTextEditor_descMaestro.Text = frmSCS.getSelectedRow()[ 1 ];
                    // The chosen chart is only set on the in-memory configuration; it is saved
                    // when the report is confirmed.
                    objConfigInforme.MaestroCuentas = frmSCS.getSelectedRow()[ 0 ];
                }
            }
        }

        /// <summary>
        /// Busca la descripcion del maestro de cuentas indicado.
        /// </summary>
        /// <param name="sender">Quien lanza el evento.</param>
        /// <param name="e">Elementos que se pasan a través del evento.</param>
        private void objZalvovexTextEditor_codMaestro_AfterExitEditMode(object sender, EventArgs e)
        {
            cargarDescMaestroCuentas();
        }

        /// <summary>
        /// El botón primero selecciona el primer registro que tenga un ID menor.
        /// </summary>
        /// <param name="sender">Quien lanza el evento.</param>
        /// <param name="e">Elementos que se pasan a través del evento.</param>
        private void objZalvovexButton_first_Click( object sender, EventArgs e )
        {
            goFirst();
        }

        /// <summary>
        /// El botón anterior selecciona el registro que tenga un ID inmediato anterior.
        /// (El ID inmediato anterior se conoce desde un principio cuando se crea una lista de código.)
        /// </summary>
        /// <param name="sender">Quien lanza el evento.</param>
        /// <param name="e">Elementos que se pasan a través del evento.</param>
        private void objZalvovexButton_prev_Click( object sender, EventArgs e )
        {
            goPrev();
        }

        /// <summary>
        /// El botón siguiente selecciona el registro que tenga un ID inmediato siguiente.
        /// (El ID inmediato siguiente se conoce desde un principio cuando se crea una lista de código.)
        /// </summary>
        /// <param name="sender">Quien lanza el evento.</param>
        /// <param name="e">Elementos que se pasan a través del evento.</param>
        private void objZalvovexButton_next_Click( object sender, EventArgs e )
        {
            goNext();
        }

        /// <summary>
        /// El botón "último" selecciona el último registro que tenga un ID mayor.
        /// </summary>
        /// <param name="sender">Quien lanza el evento.</param>
        /// <param name="e">Elementos que se pasan a través del evento.</param>
        private void objZalvovexButton_last_Click( object sender, EventArgs e )
        {
            goLast();
        }

        /// <summary>
        /// Limpia la pantalla para poder ingresar una nueva configuración de informe.
        /// </summary>
        /// <param name="sender">Quien lanza el evento.</param>
        /// <param name="e">Elementos que se pasan a través del evento.</param>
        private void objZalvovexButton_nuevo_Click( object sender, EventArgs e )
        {
            F4();
        }

        /// <summary>
        /// Guarda la información de la pantalla.
        /// </summary>
        /// <param name="sender">Quien lanza el evento.</param>
        /// <param name="e">Elementos que se pasan a través del evento.</param>
        private void objZalvovexButton_confirmar_Click( object sender, EventArgs e )
        {
            F2();
        }

        /// <summary>
        /// Actualiza los datos en la pantalla refrescándolos directamente desde la Base de Datos.
        /// </summary>
        /// <param name="sender">Quien lanza el evento.</param>
        /// <param name="e">Elementos que se pasan a través del evento.</param>
        private void objZalvovexButton_refrescar_Click( object sender, EventArgs e )
        {
            F5();
        }

        /// <summary>
        /// Eliminar la Configuración del Informe y todo lo que esté relacionado con ella a nivel de base de datos.
        /// </summary>
        /// <param name="sender">Quien lanza el evento.</param>
        /// <param name="e">Elementos que se pasan a través del evento.</param>
        private void objZalvovexButton_eliminar_Click( object sender, EventArgs e )
        {
            F11();
        }

        /// <summary>
        /// Confirmar el árbol de estructura del informe.
        /// </summary>
        /// <param name="sender">Quien lanza el evento.</param>
        /// <param name="e">Elementos que se pasan a través del evento.</param>
        private void objZalvovexButton_confirmarEstruct_Click( object sender, EventArgs e )
        {
            F6();
        }

        /// <summary>
        /// Cambia la descripción del nodo raíz de la estructura.
        /// </summary>
        /// <param name="sender">Quien lanza el evento.</param>
        /// <param name="e">Elementos que se pasan a través del evento.</param>
        private void objZalvovexTextEditor_descInforme_AfterExitEditMode(object sender, EventArgs e)
        {
            // With no tree loaded, the root's description is taken from the configuration instead
            // of the editor text.
            if (objZalvovexUltraTreeNodos.Nodes.Count > 0)
            {
                NodoInforme objNodoInformeRaiz = ((NodoInforme)objZalvovexUltraTreeNodos.Nodes[0].Tag);
                objNodoInformeRaiz.Descripcion = objZalvovexTextEditor_descInforme.Text;
                objZalvovexUltraTreeNodos.Nodes[0].Text = objNodoInformeRaiz.Codigo + " " + objNodoInformeRaiz.Descripcion;
            }
            else
            {
                objConfigInforme.RaizArbol.Descripcion = objConfigInforme.Descripcion;
            }
        }

        private void objZalvovexTextEditor_codMaestro_BeforeEnterEditMode(object sender, CancelEventArgs e)
        {
            try
            {
                // The warning is only given when a chart of accounts is already filled in;
                // cancelling keeps the field out of edit mode.
                if (objZalvovexTextEditor_codMaestro.Text != string.Empty)
                {
                    int resultado = this.getCore().getCantidadCuentas(objConfigInforme.IdInforme);
                    if (resultado > 0 && ZalvovexMessageBox.Show("El informe ya tiene cuentas contables asociadas.\nSe pueden generar datos inconsistentes si cambia de Maestro de Cuentas\n¿Desea cambiar el Maestro de Cuentas?", "Atención", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Warning) == DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                FormException exception = new FormException(ex);
                exception.Show();
            }
        }

        private void objZalvovexButtonCuentasEspe_Click(object sender, EventArgs e)
        {
            long idInforme = (long)objZalvovexNumeric_codigoInforme.Value;
            // Special accounts are only opened for a report that already exists in the database.
            if (this.getCore().existsConfigInforme(idInforme))
            {
                FormCuentasEspecialesInformesContables frmCeIc = new FormCuentasEspecialesInformesContables(objConfigInforme);
                frmCeIc.ShowDialog();
            }
        }

        /// <summary>
        /// Cambio el nodo activo seleccionado actualmente dentro del Árbol.
        /// </summary>
        /// <param name="sender">Quien lanza el evento.</param>
        /// <param name="e">Elementos que se pasan a través del evento.</param>
        private void objZalvovexUltraTreeNodos_AfterSelect( object sender, SelectEventArgs e )
        {
            try
            {
                // Only the first selected node becomes active.
                if ( objZalvovexUltraTreeNodos.SelectedNodes.Count > 0 )
                {
                    objTreeNodeActivo = objZalvovexUltraTreeNodos.SelectedNodes[ 0 ];
                    NodoInforme objNodoInformeTemp = ( NodoInforme )objTreeNodeActivo.Tag;
                    changeNodoActivo( objNodoInformeTemp );
                }
            }
            catch ( Exception ex )
            {
                FormException frmExc = new FormException( ex );
                frmExc.ShowDialog();
            }
        }

        #endregion
    }
}
