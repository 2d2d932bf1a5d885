/*
 * Shows a modal dialog for picking a report node that a total can point at, chosen from the
 * children of a given parent node. On Load, loadTree sorts the parent's children by Orden and
 * builds a two-level tree from them; the node being edited is left out at the top level. When
 * bPrimerNivel is set, the parent's other total nodes are added as extra roots. A left mouse-up
 * stores the node under the pointer and shows its id and text, and a double-click on an acceptable
 * node closes the form. FormClosed turns the stored flag into OK or Cancel, and the caller then
 * reads the id through getIdNodoSelected.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IxraRex;
using VelvoRia.Core;
using VelvoRia.Core.Contabilidad.InformesContables.CuentasAnuales;
using VelvoRia.LogicaNegocio;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;
using WelriTor;
using Infragistics.Win.UltraWinTree;

namespace VelvoRia.WinForms.Contabilidad.InformesContables.CuentasAnuales
{
    public class FormBusquedaTotalesInformesContables : FormKey, IScreenId
    {
        #region private variables
        private ICore objCore;
        private NodoInforme objNodo;
        private NodoInforme objNodoPadre;
        private UltraTreeNode objTreeNode;
        private UltraTreeNode treeNodeClicked;
        private bool bSelected = false;
        private bool bPrimerNivel = false;
        /// <summary>
        /// Sorts by Orden in ascending order; List.Sort is not stable, so siblings with equal Orden
        /// may come out in any order.
        /// </summary>
        private class ComparerNodos : IComparer<NodoInforme>
        {
            public int Compare(NodoInforme x, NodoInforme y)
            {
                return x.Orden.CompareTo(y.Orden);
            }
        }
        #endregion
        #region Constructors

        private IContainer components;

        private ZalvovexGroupBox zalvovexGroupBox1;
        private ZalvovexGroupBox zalvovexGroupBox2;
        private ZalvovexTextEditor objZalvovexTextEditor_nodo;
        private ZalvovexLabel zalvovexLabel2;
        private ZalvovexLabel zalvovexLabel1;
        private ZalvovexNumericEditor objZalvovexNumericEditor_id;
        private ZalvovexUltraTree objZalvovexUltraTree;

        /// <summary>
        /// objNodoPadre stays null with this constructor, so Load skips loadTree and the tree is
        /// left empty.
        /// </summary>
        public FormBusquedaTotalesInformesContables()
        {
            InitializeComponent();
            Regionalizar.recorrerControles(this, "0400253", DatosUser.Idioma);
            setScreenId();
        }

        /// <summary>
        /// The values are only stored here; loadTree reads them when the Load event fires.
        /// </summary>
        public FormBusquedaTotalesInformesContables(UltraTreeNode objTreeNode, NodoInforme objNodo, NodoInforme objNodoPadre, bool bPrimerNivel)
        {
            InitializeComponent();
            Regionalizar.recorrerControles(this, "0400253", DatosUser.Idioma);
            setScreenId();
            this.objTreeNode = objTreeNode;
            this.objNodo = objNodo;
            this.objNodoPadre = objNodoPadre;
            this.bPrimerNivel = bPrimerNivel;
        }
        #endregion

        #region core
        /// <summary>
        /// Creates the core on the first call only; FormClosed disposes it only if it was created.
        /// </summary>
        private ICore getCore()
        {
            if (null == objCore)
                objCore = CoreFactory.createCore();
            return objCore;
        }
        #endregion

        #region otros métodos

        private void loadTree(NodoInforme objNodo, NodoInforme objNodoPadre)
        {
            try
            {
                ComparerNodos comparerNodos = new ComparerNodos();
                // Sorting a separate list leaves the order of the parent's own Nodos collection
                // unchanged.
                List<NodoInforme> listaNodos = new List<NodoInforme>();
                foreach (NodoInforme item in objNodoPadre.Nodos)
                {
                    listaNodos.Add(item);
                }
                listaNodos.Sort(comparerNodos);

            foreach (NodoInforme item in listaNodos)
			{
                // A child becomes a root only if it is not the node being edited, is not a total
                // and has children. For example, a "NIV" node with three children becomes a root,
                // but a "DET" node with no children is skipped.
                if (objNodo.IdNodo != item.IdNodo && item.TipoNodo != "TOT" && item.Nodos.Count > 0)
                {
                    UltraTreeNode newNodeTree = new UltraTreeNode();
                    newNodeTree.Key = item.IdNodo.ToString();
                    newNodeTree.Tag = item;
                    newNodeTree.Text = item.Codigo + " " + item.Descripcion;
                    asignarIconoNodo(newNodeTree, item);
                    objZalvovexUltraTree.Nodes.Add(newNodeTree);
                    // Grandchildren are added in collection order without sorting, only one level
                    // deep, and totals among them are left out.
                    foreach (NodoInforme innerObject in item.Nodos)
                    {
                        if (innerObject.TipoNodo != "TOT")
                        {
                            UltraTreeNode newSubNodeTree = new UltraTreeNode();
                            newSubNodeTree.Key = innerObject.IdNodo.ToString();
                            newSubNodeTree.Tag = innerObject;
                            newSubNodeTree.Text = innerObject.Codigo + " " + innerObject.Descripcion;
                            asignarIconoNodo(newSubNodeTree, innerObject);
                            newNodeTree.Nodes.Add(newSubNodeTree);
                            
                        }
                    }
                }
			}
            // Totals are added after the sorted groups, in the parent's unsorted order, so they
            // always appear as the last roots.
            if (bPrimerNivel)
            {
                foreach (NodoInforme item in objNodoPadre.Nodos)
                {
                    if (item.TipoNodo == "TOT" && item.IdNodo != objNodo.IdNodo)
                    {
                        UltraTreeNode newNodeTree = new UltraTreeNode();
                        newNodeTree.Key = item.IdNodo.ToString();
                        newNodeTree.Tag = item;
                        newNodeTree.Text = item.Codigo + " " + item.Descripcion;
                        asignarIconoNodo(newNodeTree, item);
                        objZalvovexUltraTree.Nodes.Add(newNodeTree);
                    }
                }
            }
            // Expands every node so each selectable child is visible without clicking.
            objZalvovexUltraTree.ExpandAll();
            }
                catch (Exception ex)
            {
                FormException formException = new FormException(ex);
                formException.Show();
            }
        }

        /// <summary>
        /// Sets the image for the node's type; any other TipoNodo keeps the tree's default image.
        /// </summary>
        private void asignarIconoNodo(UltraTreeNode newNodeTree, NodoInforme objNodo)
        {
            switch (objNodo.TipoNodo)
            {
                case "DET":
                    newNodeTree.Override.ExpandedNodeAppearance.Image = Imagenes.GetPapelCuenta();
                    newNodeTree.Override.NodeAppearance.Image = Imagenes.GetPapelCuenta();
                    break;
                case "NIV":
                    newNodeTree.Override.ExpandedNodeAppearance.Image = Imagenes.GetFolderOpen();
                    newNodeTree.Override.NodeAppearance.Image = Imagenes.GetFolderClosed();
                    break;
                case "TOT":
                    newNodeTree.Override.ExpandedNodeAppearance.Image = Imagenes.GetSumatoria();
                    newNodeTree.Override.NodeAppearance.Image = Imagenes.GetSumatoria();
                    break;
            }

        }

        #endregion

        #region eventos del formulario

        private void FormBusquedaTotalesInformesContables_Load(object sender, EventArgs e)
        {
            try
            {
                if (null != objNodoPadre)
                {
                    loadTree(objNodo, objNodoPadre);
                }
            }
            catch(Exception ex)
            {
                FormException formException = new FormException(ex);
                formException.Show();
            }


        }

        /// <summary>
        /// Depends on treeNodeClicked having been set by the MouseUp that comes just before the
        /// double-click. A child under a group is accepted, and so is a root total; a group root
        /// such as a "NIV" parent has no Parent and is not "TOT", so the dialog stays open.
        /// </summary>
        private void objZalvovexUltraTree_DoubleClick(object sender, EventArgs e)
        {
            if ((null != treeNodeClicked))
            {
                if ( null != treeNodeClicked.Parent  || (treeNodeClicked.Tag as NodoInforme).TipoNodo == "TOT")
                {
                    bSelected = true;
                    this.Close();
                }
            }
        }
        private void objZalvovexUltraTree_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button.Equals(MouseButtons.Left))
            {
                // Clicking empty space sets treeNodeClicked to null, so a following double-click
                // does nothing, while the editors keep the last values shown.
                treeNodeClicked = objZalvovexUltraTree.GetNodeFromPoint(e.X, e.Y);
                if (null != treeNodeClicked)
                {
                    // The id written here is the value getIdNodoSelected later returns.
                    NodoInforme objNodo = (NodoInforme)treeNodeClicked.Tag;
                    objZalvovexNumericEditor_id.Value = objNodo.IdNodo;
                    objZalvovexTextEditor_nodo.Text = objNodo.Codigo + " " + objNodo.Descripcion;
                }
            }
        }
        /// <summary>
        /// Only a double-click that passed the checks sets bSelected; any other way of closing the
        /// form gives Cancel.
        /// </summary>
        private void FormBusquedaTotalesInformesContables_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (bSelected)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }

            if (null != objCore)
            {
                objCore.Dispose();
            }
        }
        #endregion
        #region interfaz

        /// <summary>
        /// Returns the id of the node most recently clicked, even if the dialog was cancelled, so
        /// callers should check DialogResult first.
        /// </summary>
        public long getIdNodoSelected()
        {
            return (long)objZalvovexNumericEditor_id.Value;
        }
        #endregion
        #region screenid
        public void setScreenId()
        {
            // Adds the screen identifier to the end of the window title, after regionalization has
            // set that title.
            ScreenId screenId = new ScreenId("04", "0400253");
            Text += screenId;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            zalvovexGroupBox1 = new ZalvovexGroupBox();
            objZalvovexNumericEditor_id = new ZalvovexNumericEditor();
            objZalvovexTextEditor_nodo = new ZalvovexTextEditor();
            zalvovexLabel2 = new ZalvovexLabel();
            zalvovexLabel1 = new ZalvovexLabel();
            zalvovexGroupBox2 = new ZalvovexGroupBox();
            objZalvovexUltraTree = new ZalvovexUltraTree();
            zalvovexGroupBox1.SuspendLayout();
            ((ISupportInitialize)(objZalvovexNumericEditor_id)).BeginInit();
            ((ISupportInitialize)(objZalvovexTextEditor_nodo)).BeginInit();
            zalvovexGroupBox2.SuspendLayout();
            ((ISupportInitialize)(objZalvovexUltraTree)).BeginInit();
            SuspendLayout();
            // 
            // zalvovexGroupBox1
            // 
            zalvovexGroupBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            zalvovexGroupBox1.Clave = false;
            zalvovexGroupBox1.ColorDeFondo = Color.Empty;
            zalvovexGroupBox1.Controls.Add(objZalvovexNumericEditor_id);
            zalvovexGroupBox1.Controls.Add(objZalvovexTextEditor_nodo);
            zalvovexGroupBox1.Controls.Add(zalvovexLabel2);
            zalvovexGroupBox1.Controls.Add(zalvovexLabel1);
            zalvovexGroupBox1.Location = new Point(12, 12);
            zalvovexGroupBox1.ModificableDiseño = true;
            zalvovexGroupBox1.ModificableHabilitado = true;
            zalvovexGroupBox1.ModificableVisible = true;
            zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            zalvovexGroupBox1.ZalvovexVisible = true;
            zalvovexGroupBox1.Size = new Size(458, 49);
            zalvovexGroupBox1.SoloLectura = false;
            zalvovexGroupBox1.TabIndex = 0;
            zalvovexGroupBox1.TabStop = false;
            // 
            // objZalvovexNumericEditor_id
            // 
            objZalvovexNumericEditor_id.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            objZalvovexNumericEditor_id.Clave = false;
            objZalvovexNumericEditor_id.ColorDeFondo = Color.Empty;
            objZalvovexNumericEditor_id.Enabled = false;
            objZalvovexNumericEditor_id.Location = new Point(370, 15);
            objZalvovexNumericEditor_id.ModificableDiseño = true;
            objZalvovexNumericEditor_id.ModificableHabilitado = true;
            objZalvovexNumericEditor_id.ModificableVisible = false;
            objZalvovexNumericEditor_id.Name = "objZalvovexNumericEditor_id";
            objZalvovexNumericEditor_id.PromptChar = ' ';
            objZalvovexNumericEditor_id.ZalvovexVisible = true;
            objZalvovexNumericEditor_id.Size = new Size(78, 21);
            objZalvovexNumericEditor_id.SoloLectura = false;
            objZalvovexNumericEditor_id.TabIndex = 3;
            // 
            // objZalvovexTextEditor_nodo
            // 
            objZalvovexTextEditor_nodo.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            objZalvovexTextEditor_nodo.Clave = false;
            objZalvovexTextEditor_nodo.ColorDeFondo = Color.Empty;
            objZalvovexTextEditor_nodo.Enabled = false;
            objZalvovexTextEditor_nodo.Location = new Point(48, 15);
            objZalvovexTextEditor_nodo.ModificableDiseño = true;
            objZalvovexTextEditor_nodo.ModificableHabilitado = true;
            objZalvovexTextEditor_nodo.ModificableVisible = false;
            objZalvovexTextEditor_nodo.Name = "objZalvovexTextEditor_nodo";
            objZalvovexTextEditor_nodo.ZalvovexVisible = true;
            objZalvovexTextEditor_nodo.Size = new Size(280, 21);
            objZalvovexTextEditor_nodo.SoloLectura = false;
            objZalvovexTextEditor_nodo.TabIndex = 2;
            // 
            // zalvovexLabel2
            // 
            zalvovexLabel2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            zalvovexLabel2.Clave = false;
            zalvovexLabel2.ColorDeFondo = Color.Empty;
            zalvovexLabel2.Location = new Point(350, 18);
            zalvovexLabel2.ModificableDiseño = true;
            zalvovexLabel2.ModificableHabilitado = true;
            zalvovexLabel2.ModificableVisible = true;
            zalvovexLabel2.Name = "zalvovexLabel2";
            zalvovexLabel2.ZalvovexVisible = true;
            zalvovexLabel2.Size = new Size(30, 23);
            zalvovexLabel2.SoloLectura = false;
            zalvovexLabel2.TabIndex = 1;
            zalvovexLabel2.Text = "Id";
            // 
            // zalvovexLabel1
            // 
            zalvovexLabel1.Clave = false;
            zalvovexLabel1.ColorDeFondo = Color.Empty;
            zalvovexLabel1.Location = new Point(6, 19);
            zalvovexLabel1.ModificableDiseño = true;
            zalvovexLabel1.ModificableHabilitado = true;
            zalvovexLabel1.ModificableVisible = true;
            zalvovexLabel1.Name = "zalvovexLabel1";
            zalvovexLabel1.ZalvovexVisible = true;
            zalvovexLabel1.Size = new Size(100, 23);
            zalvovexLabel1.SoloLectura = false;
            zalvovexLabel1.TabIndex = 0;
            zalvovexLabel1.Text = "Nodo";
            // 
            // zalvovexGroupBox2
            // 
            zalvovexGroupBox2.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            zalvovexGroupBox2.Clave = false;
            zalvovexGroupBox2.ColorDeFondo = Color.Empty;
            zalvovexGroupBox2.Controls.Add(objZalvovexUltraTree);
            zalvovexGroupBox2.Location = new Point(12, 67);
            zalvovexGroupBox2.ModificableDiseño = true;
            zalvovexGroupBox2.ModificableHabilitado = true;
            zalvovexGroupBox2.ModificableVisible = true;
            zalvovexGroupBox2.Name = "zalvovexGroupBox2";
            zalvovexGroupBox2.ZalvovexVisible = true;
            zalvovexGroupBox2.Size = new Size(458, 268);
            zalvovexGroupBox2.SoloLectura = false;
            zalvovexGroupBox2.TabIndex = 1;
            zalvovexGroupBox2.TabStop = false;
            // 
            // objZalvovexUltraTree
            // 
            objZalvovexUltraTree.Clave = false;
            objZalvovexUltraTree.ColorDeFondo = Color.Empty;
            objZalvovexUltraTree.Dock = DockStyle.Fill;
            objZalvovexUltraTree.Location = new Point(3, 16);
            objZalvovexUltraTree.ModificableDiseño = true;
            objZalvovexUltraTree.ModificableHabilitado = true;
            objZalvovexUltraTree.ModificableVisible = true;
            objZalvovexUltraTree.Name = "objZalvovexUltraTree";
            objZalvovexUltraTree.ZalvovexVisible = true;
            objZalvovexUltraTree.Size = new Size(452, 249);
            objZalvovexUltraTree.SoloLectura = false;
            objZalvovexUltraTree.TabIndex = 0;
            objZalvovexUltraTree.MouseUp += new MouseEventHandler(objZalvovexUltraTree_MouseUp);
            objZalvovexUltraTree.DoubleClick += new EventHandler(objZalvovexUltraTree_DoubleClick);
            // 
            // FormBusquedaTotalesInformesContables
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(482, 347);
            Controls.Add(zalvovexGroupBox2);
            Controls.Add(zalvovexGroupBox1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormBusquedaTotalesInformesContables";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Búsqueda de nodos para totales";
            Load += new EventHandler(FormBusquedaTotalesInformesContables_Load);
            FormClosed += new FormClosedEventHandler(FormBusquedaTotalesInformesContables_FormClosed);
            zalvovexGroupBox1.ResumeLayout(false);
            zalvovexGroupBox1.PerformLayout();
            ((ISupportInitialize)(objZalvovexNumericEditor_id)).EndInit();
            ((ISupportInitialize)(objZalvovexTextEditor_nodo)).EndInit();
            zalvovexGroupBox2.ResumeLayout(false);
            ((ISupportInitialize)(objZalvovexUltraTree)).EndInit();
            ResumeLayout(false);

        }
    }
}
