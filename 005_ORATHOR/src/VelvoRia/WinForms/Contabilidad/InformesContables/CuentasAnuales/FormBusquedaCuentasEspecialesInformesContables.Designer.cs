namespace VelvoRia.WinForms.Contabilidad.InformesContables.CuentasAnuales
{
	using System;
	using VelvoRia.Core.Contabilidad.InformesContables.CuentasAnuales;

	///<summary>
	/// Summary description for FormBusquedaCuentasEspecialesInformesContables.
	///</summary>
	public class FormBusquedaCuentasEspecialesInformesContables : Zalvovex.WinForms.Util.FormKey, Zalvovex.WinForms.Util.IScreenId
	{
		private VelvoRia.Core.ICore objCore;
		private Infragistics.Win.UltraWinTree.UltraTreeNode treeNodeClicked;
		bool bSelected;
		private VelvoRia.Core.Contabilidad.InformesContables.CuentasAnuales.ConfigInforme objConfigInforme;

		private System.ComponentModel.Container components = null;
		private WelriTor.ZalvovexGroupBox zalvovexGroupBox1;
		private WelriTor.ZalvovexGroupBox zalvovexGroupBox2;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_nodo;
		private WelriTor.ZalvovexLabel zalvovexLabel2;
		private WelriTor.ZalvovexLabel zalvovexLabel1;
		private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditor_id;
		private WelriTor.ZalvovexUltraTree objZalvovexUltraTree;

		#region construc.
		/// <summary>
		/// Constructor por defecto
		/// </summary>
		public FormBusquedaCuentasEspecialesInformesContables()
		{
			InitializeComponent();
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0400258", VelvoRia.LogicaNegocio.DatosUser.Idioma);
			setScreenId();
		}

		/// <summary>
		/// Constructor. Creamos el árbol a partir de un objeto de configuración de informes
		/// </summary>
		public FormBusquedaCuentasEspecialesInformesContables(ConfigInforme objConfig)
		{
			InitializeComponent();
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0400258", VelvoRia.LogicaNegocio.DatosUser.Idioma);
			setScreenId();
			this.objConfigInforme = objConfig;
		}
		#endregion

		#region Métodos auxiliares
		/// <summary>
		/// Obtener el core
		/// </summary>
		/// <returns>Core</returns>
		private VelvoRia.Core.ICore getCore()
		{
			if (objCore == null)
				objCore = VelvoRia.Core.CoreFactory.createCore();
			return objCore;
		}
		#endregion

		#region ORATHOR Eventos Formulario
		// ------------------------------
		// ORATHOR Eventos Formulario
		// ------------------------------
		private void FormBusquedaTotalesInformesContables_Load(object sender, System.EventArgs e)
		{
			try
			{
				loadTree();
			}
			catch (Exception ex)
			{
				new Zalvovex.WinForms.Util.FormException(ex).Show();
			}
		}
		#endregion

		#region ORATHOR Eventos control
		// -----------------------------
		// ORATHOR Eventos control
		// -----------------------------
		private void objZalvovexUltraTree_DoubleClick(object sender, System.EventArgs e)
		{
			if (treeNodeClicked != null)
				if (treeNodeClicked.Parent != null || (treeNodeClicked.Tag as NodoInforme).TipoNodo == "TOT")
				{
					bSelected = true;
					Close();
				}
		}

		private void objZalvovexUltraTree_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button.Equals(System.Windows.Forms.MouseButtons.Left))
			{
				treeNodeClicked = objZalvovexUltraTree.GetNodeFromPoint(e.X, e.Y);
				if (treeNodeClicked != null)
				{
					NodoInforme nodo = (NodoInforme) treeNodeClicked.Tag;
					objZalvovexNumericEditor_id.Value = nodo.IdNodo;
					objZalvovexTextEditor_nodo.Text = nodo.Codigo + " " + nodo.Descripcion;
				}
			}
		}

		private void FormBusquedaTotalesInformesContables_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (bSelected)
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
			else
				this.DialogResult = System.Windows.Forms.DialogResult.Cancel;

			if (objCore != null)
				objCore.Dispose();
		}

		//obtener el id nodo seleccionado
		public long getIdNodoSelected()
		{
			return (long) objZalvovexNumericEditor_id.Value;
		}

		#endregion

		#region Carga de datos
		// -----------------------
		// Carga de datos
		// -----------------------
		private void loadTree()
		{
			objZalvovexUltraTree.Nodes.Clear();
			//---------------
			Infragistics.Win.UltraWinTree.UltraTreeNode nodoTreeRaiz = new Infragistics.Win.UltraWinTree.UltraTreeNode();
			nodoTreeRaiz.Text = objConfigInforme.RaizArbol.IdInforme.ToString() + " " + objConfigInforme.RaizArbol.Descripcion.ToString();
			nodoTreeRaiz.Key = objConfigInforme.RaizArbol.IdNodo.ToString();
			nodoTreeRaiz.Tag = objConfigInforme.RaizArbol;
			nodoTreeRaiz.Override.ExpandedNodeAppearance.Image = IxraRex.Imagenes.GetClipBoard();
			nodoTreeRaiz.Override.NodeAppearance.Image = IxraRex.Imagenes.GetClipBoard();
			objZalvovexUltraTree.Nodes.Add(nodoTreeRaiz);
			//
			loadTreeRecursivo(nodoTreeRaiz);
			nodoTreeRaiz.ExpandAll(Infragistics.Win.UltraWinTree.ExpandAllType.Always);
			objZalvovexUltraTree.PerformAction(Infragistics.Win.UltraWinTree.UltraTreeAction.FirstNode, true, true);
		}

		/// <summary>
		/// Clase para comparar dos nodos y ordenarlos
		/// En principio sólo me basta para ordenar por el campo orden
		/// </summary>
		private class ComparerNodos : System.Collections.Generic.IComparer<NodoInforme>
		{
			public int Compare(NodoInforme x, NodoInforme y)
			{
				return x.Orden.CompareTo(y.Orden);
			}
		}

		/// <summary>
		/// Cargar el árbol de forma recursiva. Cargamos los distintos nodos y cuando acabemos con cada nodo sus hijos
		/// </summary>
		/// <param name="nodoTree">Nodo del treeview de forma que sea ese nodo el padre de todo lo que se cuelgue - se hace recursivamente</param>
		private void loadTreeRecursivo(Infragistics.Win.UltraWinTree.UltraTreeNode nodoTree)
		{
			//-------------
			//Agregamos los diferentes nodos de la estructura
			//-------------
			foreach (NodoInforme nodo in ((NodoInforme) nodoTree.Tag).Nodos)
			{
				Infragistics.Win.UltraWinTree.UltraTreeNode nodoNuevo = agregarNodoTree(nodoTree, nodo);
				//aqui hacemos la recursividad
				loadTreeRecursivo(nodoNuevo);
			}
		}

		/// <summary>
		/// Agrega un nodo al tree en función al nodo estructura pasado por parámetros
		/// </summary>
		/// <param name="objNodoTreePadre">nodo en el que se agregaran los diferentes nodos</param>
		/// <param name="objNodo">nodo estructura que queremos añadir</param>
		/// <returns>Creado</returns>
		private Infragistics.Win.UltraWinTree.UltraTreeNode agregarNodoTree(Infragistics.Win.UltraWinTree.UltraTreeNode objNodoTreePadre, VelvoRia.Core.Contabilidad.InformesContables.CuentasAnuales.NodoInforme objNodo)
		{
			//Creamos el nodo
			Infragistics.Win.UltraWinTree.UltraTreeNode nodoTreeNuevo = new Infragistics.Win.UltraWinTree.UltraTreeNode();
			nodoTreeNuevo.Text = objNodo.Codigo + " " + objNodo.Descripcion.ToString();
			nodoTreeNuevo.Key = objNodo.IdNodo.ToString();
			nodoTreeNuevo.Tag = objNodo;
			//agregamos el nodo
			objNodoTreePadre.Nodes.Add(nodoTreeNuevo);
			objNodoTreePadre.ExpandAll();
			//añadimos también las imagenes en funcion al tipo de nodo
			switch (objNodo.TipoNodo)
			{
				case "DET" :
					nodoTreeNuevo.Override.ExpandedNodeAppearance.Image = IxraRex.Imagenes.GetPapelCuenta();
					nodoTreeNuevo.Override.NodeAppearance.Image = IxraRex.Imagenes.GetPapelCuenta();
					break;
				//Nivel
				case "NIV":
					nodoTreeNuevo.Override.ExpandedNodeAppearance.Image = IxraRex.Imagenes.GetFolderOpen();
					nodoTreeNuevo.Override.NodeAppearance.Image = IxraRex.Imagenes.GetFolderClosed();
					break;
				//Total
				case "TOT":
					nodoTreeNuevo.Override.ExpandedNodeAppearance.Image = IxraRex.Imagenes.GetSumatoria();
					nodoTreeNuevo.Override.NodeAppearance.Image = IxraRex.Imagenes.GetSumatoria();
					break;
			}
			return nodoTreeNuevo;
		}
		#endregion

		#region implements interface IScreenId
		/// <summary>
		/// Devolver el código del formulario actual
		/// </summary>
		public void setScreenId()
		{
			VelvoRia.WinForms.Util.ScreenId screenId2 = new VelvoRia.WinForms.Util.ScreenId("04", "0400258");
			this.Text = this.Text + screenId2;
		}
		#endregion

		#region Administración de componentes
		/// <summary>
		/// Clean all resources used for execute the component.
		/// </summary>
		/// <param name="disposing">If executing in managed mode.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows asistente
		/// <summary>
		/// Asistent component. Dont use editor
		/// </summary>
		private void InitializeComponent()
		{
			this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
			this.objZalvovexNumericEditor_id = new WelriTor.ZalvovexNumericEditor();
			this.objZalvovexTextEditor_nodo = new WelriTor.ZalvovexTextEditor();
			this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
			this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
			this.zalvovexGroupBox2 = new WelriTor.ZalvovexGroupBox();
			this.objZalvovexUltraTree = new WelriTor.ZalvovexUltraTree();
			this.zalvovexGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_id)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_nodo)).BeginInit();
			this.zalvovexGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexUltraTree)).BeginInit();
			this.SuspendLayout();
			// 
			// zalvovexGroupBox1
			// 
			this.zalvovexGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.zalvovexGroupBox1.Clave = false;
			this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexGroupBox1.Controls.Add(this.objZalvovexNumericEditor_id);
			this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditor_nodo);
			this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel2);
			this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel1);
			this.zalvovexGroupBox1.Location = new System.Drawing.Point(12, 12);
			this.zalvovexGroupBox1.ModificableDiseño = true;
			this.zalvovexGroupBox1.ModificableHabilitado = true;
			this.zalvovexGroupBox1.ModificableVisible = true;
			this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
			this.zalvovexGroupBox1.ZalvovexVisible = true;
			this.zalvovexGroupBox1.Size = new System.Drawing.Size(458, 49);
			this.zalvovexGroupBox1.SoloLectura = false;
			this.zalvovexGroupBox1.TabIndex = 0;
			this.zalvovexGroupBox1.TabStop = false;
			// 
			// objZalvovexNumericEditor_id
			// 
			this.objZalvovexNumericEditor_id.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexNumericEditor_id.Clave = false;
			this.objZalvovexNumericEditor_id.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditor_id.Enabled = false;
			this.objZalvovexNumericEditor_id.Location = new System.Drawing.Point(370, 15);
			this.objZalvovexNumericEditor_id.ModificableDiseño = true;
			this.objZalvovexNumericEditor_id.ModificableHabilitado = true;
			this.objZalvovexNumericEditor_id.ModificableVisible = false;
			this.objZalvovexNumericEditor_id.Name = "objZalvovexNumericEditor_id";
			this.objZalvovexNumericEditor_id.PromptChar = ' ';
			this.objZalvovexNumericEditor_id.ZalvovexVisible = true;
			this.objZalvovexNumericEditor_id.Size = new System.Drawing.Size(78, 21);
			this.objZalvovexNumericEditor_id.SoloLectura = false;
			this.objZalvovexNumericEditor_id.TabIndex = 3;
			// 
			// objZalvovexTextEditor_nodo
			// 
			this.objZalvovexTextEditor_nodo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexTextEditor_nodo.Clave = false;
			this.objZalvovexTextEditor_nodo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_nodo.Enabled = false;
			this.objZalvovexTextEditor_nodo.Location = new System.Drawing.Point(48, 15);
			this.objZalvovexTextEditor_nodo.ModificableDiseño = true;
			this.objZalvovexTextEditor_nodo.ModificableHabilitado = true;
			this.objZalvovexTextEditor_nodo.ModificableVisible = false;
			this.objZalvovexTextEditor_nodo.Name = "objZalvovexTextEditor_nodo";
			this.objZalvovexTextEditor_nodo.ZalvovexVisible = true;
			this.objZalvovexTextEditor_nodo.Size = new System.Drawing.Size(280, 21);
			this.objZalvovexTextEditor_nodo.SoloLectura = false;
			this.objZalvovexTextEditor_nodo.TabIndex = 2;
			// 
			// zalvovexLabel2
			// 
			this.zalvovexLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.zalvovexLabel2.Clave = false;
			this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel2.Location = new System.Drawing.Point(350, 18);
			this.zalvovexLabel2.ModificableDiseño = true;
			this.zalvovexLabel2.ModificableHabilitado = true;
			this.zalvovexLabel2.ModificableVisible = true;
			this.zalvovexLabel2.Name = "zalvovexLabel2";
			this.zalvovexLabel2.ZalvovexVisible = true;
			this.zalvovexLabel2.Size = new System.Drawing.Size(30, 23);
			this.zalvovexLabel2.SoloLectura = false;
			this.zalvovexLabel2.TabIndex = 1;
			this.zalvovexLabel2.Text = "Id";
			// 
			// zalvovexLabel1
			// 
			this.zalvovexLabel1.Clave = false;
			this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel1.Location = new System.Drawing.Point(6, 19);
			this.zalvovexLabel1.ModificableDiseño = true;
			this.zalvovexLabel1.ModificableHabilitado = true;
			this.zalvovexLabel1.ModificableVisible = true;
			this.zalvovexLabel1.Name = "zalvovexLabel1";
			this.zalvovexLabel1.ZalvovexVisible = true;
			this.zalvovexLabel1.Size = new System.Drawing.Size(100, 23);
			this.zalvovexLabel1.SoloLectura = false;
			this.zalvovexLabel1.TabIndex = 0;
			this.zalvovexLabel1.Text = "Nodo";
			// 
			// zalvovexGroupBox2
			// 
			this.zalvovexGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.zalvovexGroupBox2.Clave = false;
			this.zalvovexGroupBox2.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexGroupBox2.Controls.Add(this.objZalvovexUltraTree);
			this.zalvovexGroupBox2.Location = new System.Drawing.Point(12, 67);
			this.zalvovexGroupBox2.ModificableDiseño = true;
			this.zalvovexGroupBox2.ModificableHabilitado = true;
			this.zalvovexGroupBox2.ModificableVisible = true;
			this.zalvovexGroupBox2.Name = "zalvovexGroupBox2";
			this.zalvovexGroupBox2.ZalvovexVisible = true;
			this.zalvovexGroupBox2.Size = new System.Drawing.Size(458, 268);
			this.zalvovexGroupBox2.SoloLectura = false;
			this.zalvovexGroupBox2.TabIndex = 1;
			this.zalvovexGroupBox2.TabStop = false;
			// 
			// objZalvovexUltraTree
			// 
			this.objZalvovexUltraTree.Clave = false;
			this.objZalvovexUltraTree.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexUltraTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.objZalvovexUltraTree.Location = new System.Drawing.Point(3, 16);
			this.objZalvovexUltraTree.ModificableDiseño = true;
			this.objZalvovexUltraTree.ModificableHabilitado = true;
			this.objZalvovexUltraTree.ModificableVisible = true;
			this.objZalvovexUltraTree.Name = "objZalvovexUltraTree";
			this.objZalvovexUltraTree.ZalvovexVisible = true;
			this.objZalvovexUltraTree.Size = new System.Drawing.Size(452, 249);
			this.objZalvovexUltraTree.SoloLectura = false;
			this.objZalvovexUltraTree.TabIndex = 0;
			this.objZalvovexUltraTree.MouseUp += new System.Windows.Forms.MouseEventHandler(this.objZalvovexUltraTree_MouseUp);
			this.objZalvovexUltraTree.DoubleClick += new System.EventHandler(this.objZalvovexUltraTree_DoubleClick);
			// 
			// FormBusquedaCuentasEspecialesInformesContables
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(482, 347);
			this.Controls.Add(this.zalvovexGroupBox2);
			this.Controls.Add(this.zalvovexGroupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormBusquedaCuentasEspecialesInformesContables";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Búsqueda de nodos para cuentas especiales";
			this.Load += new System.EventHandler(this.FormBusquedaTotalesInformesContables_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormBusquedaTotalesInformesContables_FormClosed);
			this.zalvovexGroupBox1.ResumeLayout(false);
			this.zalvovexGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_id)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_nodo)).EndInit();
			this.zalvovexGroupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexUltraTree)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
